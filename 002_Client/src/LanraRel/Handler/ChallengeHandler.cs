namespace LanraRel.Handler
{
	public class ChallengeHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			// The manager must be a LanraRelClient, otherwise the cast below throws.
			var _o_ = (Bean.Challenge)_arg_;
			((LanraRelClient)manager).SetNonce(_o_.nonce);
            // The nonce must be stored before the login response is sent.
            Client.GameLanraRelManager.Instance.ResponseLogin();
        }
	}
}
