/*
 * Kinds of object to create, from player as 0 to playerBorn as 3.
 */
namespace Metadata
{
	public enum CreateObjectType
	{
		player,
		pet,
		camera,
		playerBorn
	}
}
