/*
 * Window that shows one pooled portal gate widget per portal id. Gates come from a pool that
 * _InitialiseImpl builds from the layout's prefab, so it must run before any ShowPortalGate call;
 * _actived maps each id to its live gate, and hiding returns gates to the pool.
 */
using System.Collections.Generic;
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Client.UI.Controller;

namespace Client.UI.Window
{
	public class UIPortalGateWindow : UIWindow<UIPortalGateWindow, UIPortalGateController>
	{
		private MBGameObjectPool<UIPortalGate> _pool;
		/// <summary>
		/// Maps each portal id to the gate shown for it; an id has at most one gate.
		/// </summary>
		private Dictionary<int, UIPortalGate> _actived;

		// Constructor
		public UIPortalGateWindow() : base() 
		{
			this._actived = new Dictionary<int, UIPortalGate>();
		}

		// Protected Methods
		protected override void _InitialiseImpl()
		{
			Transform prefab = this._GetControlByResourceID<Transform>(Layout.PrefabName);
			this._pool = new MBGameObjectPool<UIPortalGate>(prefab.gameObject, false);
		}

		protected override void _DisposeImpl()
		{
			if (null != this._pool)
			{
				this._pool.Dispose();
				this._pool = null;
			}
		}

		public void ShowPortalGate(UIPortalGateController.PortalInfo info)
		{
			if (!this._actived.ContainsKey(info.id))
			{
                // A gate is spawned only for an id not yet shown; a repeat call reuses the gate
                // and just refreshes its data through SetPortalGate.
                var item = _pool.Spawn (_InitializeUIPortalGate);
				this._actived[info.id] = item;
			}
			this._actived[info.id].SetPortalGate (info, this._controller);
		}

		public void HidePortalGate(int id)
		{
			// Unknown ids are ignored.
			if (this._actived.ContainsKey(id))
			{
				this._pool.Recycle(this._actived[id]);
				this._actived.Remove(id);
			}
		}

		public void HideAllPortalGate()
		{
			var enumerator = this._actived.GetEnumerator();
			while (enumerator.MoveNext()) {
				this._pool.Recycle(enumerator.Current.Value);
			}
			// Cleared only after the loop, since removing entries while enumerating the dictionary
			// would throw.
			this._actived.Clear ();
		}
		

		//Private Methods
		private void _InitializeUIPortalGate(UIPortalGate gate)
		{
			// Setup callback handed to Spawn: it parents the gate under this window, resets its
			// scale and position, then calls Initialise.
			UIWindowBase.SetParent(gate.transform, this.transform);
			gate.transform.localScale = Vector3.one;
			gate.transform.localPosition = Vector3.zero;
			gate.Initialise ();
		}

		public override System.Type LayoutType 
		{
			get { return typeof(UIPortalGateWindow.Layout); }
		}

		// Names of the gate prefab and its children; PATH_FOR_EFFECT is the path the children sit under.
		private const string SOURCE_20130719_PORTAL_PORTAL = "SOURCE_20130719_PORTAL_PORTAL";
		private const string PATH_FOR_EFFECT = "PATH_FOR_EFFECT/";
		private const string MOULD_NAME_MISC_MENG_1 = "MOULD_NAME_MISC_MENG_1";
		private const string MOULD_NAME_MISC_MENG_2 = "MOULD_NAME_MISC_MENG_2";

		[UILayout]
		public static class Layout
		{
			/// <summary>
			/// Looked up in _InitialiseImpl to get the gate prefab the pool clones.
			/// </summary>
			public static readonly string PrefabName = SOURCE_20130719_PORTAL_PORTAL;
			public static readonly string Button = PATH_FOR_EFFECT + MOULD_NAME_MISC_MENG_1;
			public static readonly string Label = PATH_FOR_EFFECT + MOULD_NAME_MISC_MENG_2;
		}
	}
}
