namespace Unique.IO
{
	/// <summary>
	/// How a stream was opened for octets reading or writing. Every mode uses the same
	/// little-endian layout (the skill file is written in LittleEndian mode and read back in
	/// Compress mode).
	/// </summary>
	public enum OctetsMode
	{
		LittleEndian,
		Compress,
		SpeedMode,
	}
}
