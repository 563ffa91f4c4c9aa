/*
 * Pairs an outgoing bean with the time it was sent.
 */
namespace LanraRel
{
    public struct SendingItem
    {
        public IBean bean;

        public float sendingTime;
    }
}
