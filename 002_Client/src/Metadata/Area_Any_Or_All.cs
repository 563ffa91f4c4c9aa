/*
 * Whether a check must hold for any or for all in an area.
 */
namespace Metadata
{
    public enum Area_Any_Or_All
    {
        Any,

        All,
    }
}
