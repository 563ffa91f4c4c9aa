// Stand-in for the Wwise Unity integration: the settings objects handed to AkSoundEngine.Init.
public class AkMemSettings
{
    public uint uMaxNumPools;
}

public class AkStreamMgrSettings
{
    public uint uMemorySize;
}

public class AkDeviceSettings
{
}

public class AkInitSettings
{
    public uint uDefaultPoolSize;
}

public class AkPlatformInitSettings
{
    public uint uLEngineDefaultPoolSize;
    public float fLEngineDefaultPoolRatioThreshold;
}

public class AkMusicSettings
{
}
