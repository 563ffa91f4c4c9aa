/*
 * Casts the bean to ChatSendMessageAck and prints its type name and contents to the console. It
 * then forwards the bean to Handle_ChatMessageAck.
 */
using System;

namespace LanraRel.Handler
{
    public class ChatSendMessageAckHandler
    {
        public static void onProcess(NetManager manager, IBean _arg_)
        {
            var _o_ = (Bean.ChatSendMessageAck)_arg_;
            System.Console.WriteLine("类型：{0},数据为：{1}", _o_.GetType().Name, _o_);
            Client.Game.Instance.NetSend.Handle_ChatMessageAck(_o_);
        }
    }
}
