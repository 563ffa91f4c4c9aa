namespace Metadata
{
    /// <summary>
    /// match the EventDatabase.resultOp, AddressBook.opAnd, AddressBook.opOr.
    /// </summary>
    public enum EventResultOp
    {
        /// <summary>
        /// And is zero.
        /// </summary>
        And,

        Or,
    }
}
