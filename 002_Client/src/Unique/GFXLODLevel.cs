/*
 * Graphics LOD levels: Worst (0), Low (1), High (2).
 */
namespace Unique
{
    public enum GFXLODLevel
    {
        Worst = 0,
        Low = 1,
        High = 2,
    }
}
