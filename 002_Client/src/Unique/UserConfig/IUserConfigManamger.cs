namespace Unique.UserConfig
{
    /// <summary>
    /// A store of user settings by key. Loads answer the default until the store IsInited; saves
    /// set IsModify until the owner saves the store.
    /// </summary>
    public interface IUserConfigManamger
    {
        void SaveValue(string key, float value);
        void SaveValue(string key, string value);
        void SaveValue(string key, int value);
        float LoadValue(string key, float defaultValue);
        string LoadValue(string key, string defaultValue);
        int LoadValue(string key, int defaultValue);
        void DeleteValue(string key);
        void SaveImmediately();
        bool IsInited { get; }
        bool IsModify { get; set; }
    }
}
