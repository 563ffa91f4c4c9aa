/*
 * Templates that can render their display info as a string.
 */
namespace Metadata
{
	public interface IDisplayInfoTemplate
	{
		string GetDisplayInfo();
	}
}
