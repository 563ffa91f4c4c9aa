/*
 * Console display modes; None is 0 and the default.
 */
namespace Client
{
    public enum ConsoleType
    {
        None,
        Command,
        Fps,
        RecentLog,
        FirstError,
        ReportBug
    }
}
