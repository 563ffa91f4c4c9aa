namespace Unique.FSM
{
    /// <summary>
    /// An input to a state machine; states switch on ID.
    /// </summary>
    public class Event
    {
        public Event(int id)
        {
            ID = id;
        }

        public int ID { get; private set; }

        public override string ToString()
        {
            return string.Format("{0}(ID={1})", GetType().Name, ID);
        }
    }
}
