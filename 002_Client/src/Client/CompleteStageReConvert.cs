/*
 * Turns a stage-completion result code into a success flag, true only when the code is 1, and
 * hands that flag to Game.Instance.CompleteStage.
 */
using System;
namespace Client
{
    [Lua.Wrappable]
    public class CompleteStageReConvert
    {
        public void Handle_CompleteStageRe(int ret, string errorCode)
        {
            var isSuccess = ret == 1;
            if (isSuccess)
            {
                UI.MessageHint.Show(string.Format("{0}", errorCode));
                Console.Error.WriteLine("CompleteStageRe ret = {0}, errorCode = {1}", ret, errorCode);
            }

            Game.Instance.CompleteStage(isSuccess);
        }
    }
}
