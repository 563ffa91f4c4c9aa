/*
 * Checks whether a socket is still connected by doing a zero-byte send in non-blocking mode.
 */
using System.Net.Sockets;

namespace LanraRel
{
    public static class ExtendedSocket
    {
        public static bool IsConnected(this System.Net.Sockets.Socket sock)
        {
            if (sock == null)
            {
                return false;
            }

            bool result = true;
            bool blockingOldValue = sock.Blocking;

            try
            {
                sock.Blocking = false;
                byte[] probe = new byte[1];
                // A zero-length send carries no data but still reports a status. Any code other
                // than Success or WouldBlock, or a thrown SocketException, counts as disconnected.
                sock.Send(probe, 0, 0, 0, out SocketError err);

                switch (err)
                {
                    case SocketError.Success:
                    case SocketError.WouldBlock: break;
                    default: result = false; break;
                }
            }
            catch (SocketException)
            {
                result = false;
            }
            finally
            {
                // Puts back the caller's blocking mode on every path.
                sock.Blocking = blockingOldValue;
            }

            return result;
        }
    }
}
