/*
 * Comparison operators: greater, less or equal, numbered from zero.
 */
namespace Metadata
{
    public enum Operation
    {
        Greater,

        Less,

        Equal,
    }
}
