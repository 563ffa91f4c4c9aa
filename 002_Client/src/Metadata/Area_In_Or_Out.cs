/*
 * Whether a check looks inside or outside an area.
 */
namespace Metadata
{
    public enum Area_In_Or_Out
    {
        In,

        Out,
    }
}
