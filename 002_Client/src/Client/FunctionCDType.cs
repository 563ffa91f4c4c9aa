namespace Client
{
    /// <summary>
    /// Ids of the FunctionCDConfig items the client reads.
    /// </summary>
    public enum FunctionCDType
    {
        APRestoreCDTime = 1,
    }
}
