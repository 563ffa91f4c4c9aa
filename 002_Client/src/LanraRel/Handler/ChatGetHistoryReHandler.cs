/*
 * Casts the bean to ChatGetHistoryRe and prints its type name and contents to the console. It then
 * forwards the bean to Handle_ChatGetHistoryRe.
 */
using System;

namespace LanraRel.Handler
{
    public class ChatGetHistoryReHandler
    {
        public static void onProcess(NetManager manager, IBean _arg_)
        {
            var _o_ = (Bean.ChatGetHistoryRe)_arg_;
            System.Console.WriteLine("类型：{0},数据为：{1}", _o_.GetType().Name, _o_);
            Client.Game.Instance.NetSend.Handle_ChatGetHistoryRe(_o_);
        }
    }
}
