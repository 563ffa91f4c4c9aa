/*
 * Bit flags for camera pose parts, one bit each from position (1) to fogColor (128).
 */
namespace Metadata
{
    public enum CameraPoseMask
    {
        position = 1 << 0,
        orientation = 1 << 1,
        distance = 1 << 2,
        near = 1 << 3,
        far = 1 << 4,
        fov = 1 << 5,
        backgroudColor = 1 << 6,
        fogColor = 1 << 7,
    }
}
