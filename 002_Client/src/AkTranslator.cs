/// <summary>
/// Bus metering flags, each its own bit with bit 3 skipped, and a 2D or 3D panner choice.
/// </summary>
public enum AkMeteringFlags
{
    AK_NoMetering = 0,
    AK_EnableBusMeter_Peak = 1 << 0,
    AK_EnableBusMeter_TruePeak = 1 << 1,
    AK_EnableBusMeter_RMS = 1 << 2,
    AK_EnableBusMeter_KPower = 1 << 4
}
public enum AkPannerType
{
    Ak2D,
    Ak3D
}
