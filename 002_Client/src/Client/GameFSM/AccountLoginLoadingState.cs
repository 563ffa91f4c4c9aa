/*
 * A game state that, on entry, signals Lua, clears and re-initialises AccountManager, and loads
 * the user-login and server-select UI controllers as one web group. The loading controller
 * displays that group. Each tick polls a flag set by the group's completion callback and moves to
 * a new CheckCdkeyState once it is set. Exit hides the loading controller, and events never change
 * the state.
 */
using Unique;
using Unique.UIEngine;
using Unique.FSM;
using Unique.Web;
using Client.UI.Controller;
using Client.Account;

namespace Client.GameFSM
{
	public class AccountLoginLoadingState : FSMState
	{
		/// <summary>
		/// Set only by _OnInitialResourceLoaded, which the web group calls when loading completes;
		/// _DoTick polls it.
		/// </summary>
		private bool _isLoaded = false;
		
		public AccountLoginLoadingState( Game content ) : base( content , FSMStateType.AccountLoginLoading)
		{
		}
		
		protected override void _OnReset()
		{
		}
		
		protected override void _OnEnter( Event e, FiniteStateMachine<Game>.State lastState )
		{
			Content.InputLuaEnterStateEvent( "LoadAccountLoginLoading" );
			
			AccountManager.Instance.Clear ();
			AccountManager.Instance.Init();
			
			WebNodePreloader webNodePreloader = new WebNodePreloader();
			var uicManager = UIControllerManager.Instance;

			webNodePreloader.Add ( uicManager.LoadUI<UIUserLoginController> ( (UIUserLoginController controller) => {
				controller.VisibleOnly = false;
			} ), null);

			webNodePreloader.Add ( uicManager.LoadUI<UIServerSelectController> ( (UIServerSelectController controller) => {
				controller.VisibleOnly = false;
			} ), null );

			// The completion callback sets _isLoaded, and the loading controller is given the same
			// group to follow.
			var webGroup = WebManager.CreateWebGroup ( webNodePreloader.GetNodes(), this._OnInitialResourceLoaded );
			
			var loadingctrl = uicManager.GetController<UILoadingControllerEx> ();
			loadingctrl.SetWebGroup (webGroup);
			loadingctrl.Visible = true;
		}
		
		protected override void _OnExit( Event e, FiniteStateMachine<Game>.State nextState )
		{
			var loadingctrl = UIControllerManager.Instance.GetController<UILoadingControllerEx>();
			loadingctrl.Visible = false;
		}
		
		protected override FiniteStateMachine<Game>.State _DoEvent(Event e)
		{
			return this;
		}
		
		protected override FiniteStateMachine<Game>.State _DoTick( float deltaTime )
		{
			if (_isLoaded) {
				return new CheckCdkeyState(Content);
			}
			return this;
		}
		
		private void _OnInitialResourceLoaded( WebGroup group )
		{
			_isLoaded = true;
		}
	}
}
