/*
 * AI state event kinds; Change is the only one, value zero.
 */
namespace Unique
{
    public enum AIStateEventType
    {
        Change,
    }
}
