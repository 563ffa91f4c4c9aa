/*
 * Casts the bean to ChatSendMessageRe and prints its type name and contents to the console. It
 * then forwards the bean to Handle_ChatMessageRe.
 */
using System;

namespace LanraRel.Handler
{
	public class ChatSendMessageReHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
            var _o_ = (Bean.ChatSendMessageRe)_arg_;
            System.Console.WriteLine("类型：{0},数据为：{1}", _o_.GetType().Name, _o_);
            Client.Game.Instance.NetSend.Handle_ChatMessageRe(_o_);
        }
	}
}
