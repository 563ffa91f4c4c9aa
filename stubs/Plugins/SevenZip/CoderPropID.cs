// Stands in for the LZMA SDK's SevenZip.CoderPropID (the property ids Compressor sets on the encoder).
namespace SevenZip
{
	public enum CoderPropID
	{
		DictionarySize = 1,
		PosStateBits = 5,
		LitContextBits = 6,
		LitPosBits = 7,
		NumFastBytes = 8,
		MatchFinder = 9,
		Algorithm = 12,
		EndMarker = 14
	}
}
