/*
 * Two segment modes, numbered 0 and 1.
 */
namespace Client
{
    public enum DigitalSegmentMode
    {
        SegMode0,
        SegMode1,
    }
}
