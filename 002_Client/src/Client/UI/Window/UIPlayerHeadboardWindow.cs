/*
 * Takes the Prefab control at init, adds a UIPlayerHeadboard component to it and deactivates it,
 * so it serves only as the hidden template the controller clones.
 */
using UnityEngine;
using Unique.UIEngine;
using Client.UI.Window;
using Client.UI.Controller;
using Unique;

namespace Client.UI.Window
{
	public partial class UIPlayerHeadboardWindow : UIWindow<UIPlayerHeadboardWindow,UIPlayerHeadboardController>
	{
		public Transform Prefab;
		
		protected override void _InitialiseImpl()
		{

            Prefab = _GetControlByResourceID<Transform>(Layout.Prefab);
			Prefab.gameObject.AddComponent<UIPlayerHeadboard>();
			Prefab.gameObject.SetActive(false);
			
			base._InitialiseImpl();
		}
	}
}
