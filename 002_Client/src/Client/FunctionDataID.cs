namespace Client
{
    /// <summary>
    /// Ids of the FunctionConfig items the client reads.
    /// </summary>
    public enum FunctionDataID
    {
        APMaxValue = 1,
        APRestoreOnceValue = 2,
    }
}
