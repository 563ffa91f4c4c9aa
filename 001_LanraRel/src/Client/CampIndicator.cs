/*
 * Marked Wrappable; None is -1, so Green is 0 and Enemy is 8.
 */
using Lua;
namespace Client
{
	[Wrappable]
	public enum CampIndicator
	{
		None = -1,
		Green,
		Blue,
		Red,
		Yellow,
		Remove,
		Hide,
		Invalid,
		Black,
		Enemy
	}
}
