/*
 * Internal issue kinds with explicit codes 0 to 3, and a struct of device brand, model, release
 * and identifier strings.
 */
namespace Client
{
    internal enum IssueType
    {
        None = 0,
        Crash = 1,
        Manual = 2,
        Exception = 3
    }

    public struct PhoneInfo
    {
        public string mPhoneBrand;
        public string mPhoneModel;
        public string mPhoneRelease;
        public string mPhoneImie;
    }
}
