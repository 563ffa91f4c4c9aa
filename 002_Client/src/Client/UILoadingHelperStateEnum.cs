/*
 * Loading-helper states; NotOpened is 0 and the default, None comes last as 4.
 */
namespace Client
{
    public enum UILoadingHelperStateEnum
    {
        NotOpened,
        WaitOpening,
        AsyncOpened,
        Opened,
        None
    }
}
