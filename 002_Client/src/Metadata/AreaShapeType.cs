/*
 * Area shapes: rectangle, circle, polygon or sector, numbered from zero.
 */
namespace Metadata
{
    public enum AreaShapeType
    {
        Rectangle,

        Circle,

        Polygen,

        Sector,
    }
}
