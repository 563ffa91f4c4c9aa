/*
 * Shows one chase monster's status as a pooled UI icon. The first status call finds the die mark,
 * the active mark and the icon sprite among the children. Each status then turns on the matching
 * mark and sets the icon to full colour when activated or grey otherwise. Dispose destroys the
 * game object, and the pool's pre-recycle hook does nothing.
 */
using System;
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Metadata;

namespace Client.UI.Window
{
    public class UIMonsterChaseIcon : MonoBehaviour, IDisposable, IPoolItem
    {
        UnityEngine.GameObject _dieMark;
		UnityEngine.GameObject _activeMark;
		UISprite _icon;
		class Layout
		{
			public static string DieMark = "DieMark";
			public static string ActiveMark = "ActiveMark";
			public static string Icon = "Icon";
		}
		
        public void SetMonsterStatus(ChaseMonsterStatus ms)
        {
			_FindUI();
			
			_dieMark.SetActive(ms == ChaseMonsterStatus.Died);
			_activeMark.SetActive(ms == ChaseMonsterStatus.Activated);
			
			if(_icon != null) {
				// Only Activated gets full white; Died and any other status use half-bright grey.
				if(ms == ChaseMonsterStatus.Activated) {
					_icon.SetColor(new Color(1, 1 ,1));
				} 
				else {
					_icon.SetColor(new Color(0.5f, 0.5f, 0.5f));
				}
			}
        }

		void _FindUI()
		{
			// Lookups run once, and only when _dieMark is still unset.
			if(_dieMark == null) {
				_dieMark = transform.Find(Layout.DieMark).gameObject;
				_activeMark = transform.Find(Layout.ActiveMark).gameObject;	
				_icon = transform.DeepFindEx(Layout.Icon).GetComponentEx<UISprite>();
			}
		}
		
		#region IDisposable implementation

		public void Dispose()
		{
			UnityEngine.Object.Destroy(gameObject);
		}

		#endregion
		#region IPoolItem implementation

		public void OnPreRecycle()
		{
		}	
		#endregion
	}
} // UI namespace
