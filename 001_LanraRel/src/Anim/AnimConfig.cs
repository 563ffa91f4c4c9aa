/*
 * Contract for anim configs that convert themselves into a Metadata.Config.
 */
namespace Anim
{
	public interface AnimConfig
	{
		Metadata.Config ConvertToMetadata();
	}
}
