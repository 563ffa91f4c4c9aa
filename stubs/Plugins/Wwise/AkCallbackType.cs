// Stand-in for the Wwise Unity integration: the kinds of callback an event can raise.
public enum AkCallbackType
{
}
