// Stand-in for the Wwise Unity integration: counts the users of each sound bank and unloads a bank
// (at the next DoUnloadBanks) once the last user lets it go.
using System.Collections.Generic;

public static class AkBankManager
{
    class BankHandle
    {
        public uint id;
        public int refCount;
    }

    static readonly Dictionary<string, BankHandle> _banks = new Dictionary<string, BankHandle>();
    static readonly List<string> _toUnload = new List<string>();

    public static void LoadBank(string name)
    {
        BankHandle handle;
        if (_banks.TryGetValue(name, out handle))
        {
            handle.refCount++;
            _toUnload.Remove(name);
            return;
        }
        uint id;
        if (AkSoundEngine.LoadBank(name, AkSoundEngine.AK_DEFAULT_POOL_ID, out id) == AKRESULT.AK_Success)
        {
            _banks[name] = new BankHandle { id = id, refCount = 1 };
        }
    }

    public static void UnloadBank(string name)
    {
        BankHandle handle;
        if (_banks.TryGetValue(name, out handle) && --handle.refCount == 0 && !_toUnload.Contains(name))
        {
            _toUnload.Add(name);
        }
    }

    public static void DoUnloadBanks()
    {
        foreach (string name in _toUnload)
        {
            BankHandle handle;
            if (_banks.TryGetValue(name, out handle) && handle.refCount == 0)
            {
                AkSoundEngine.UnloadBank(handle.id);
                _banks.Remove(name);
            }
        }
        _toUnload.Clear();
    }

    public static void Reset()
    {
        _banks.Clear();
        _toUnload.Clear();
    }
}
