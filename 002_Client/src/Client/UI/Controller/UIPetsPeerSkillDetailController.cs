/*
 * Controller for the peer-skill detail window. It gives the base UIController the prefab path to
 * load, passes each Tick down to the window, and forwards Open calls with the master and slave pet
 * ids to the window once it exists. The load, dispose, show and hide overrides only call the base
 * class.
 */
using UnityEngine;
using Unique.UIEngine;
using Client.UI.Window;

namespace Client.UI.Controller
{
    /// <summary>
    /// 【UIPetsPeerSkillDetailWindow】UIPetsPeerSkillDetailController 
    /// </summary>
    public class UIPetsPeerSkillDetailController : UIController<UIPetsPeerSkillDetailWindow, UIPetsPeerSkillDetailController>
    {
        public UIPetsPeerSkillDetailController() { }

        /// <summary>
        /// UIPetsPeerSkillDetail 窗口名字
        /// </summary>
        protected override string _WindowResource { get { return "UI/Prefabs/UIPets/UIPetsPeerSkillDetail"; } }

		protected override void _OnLoadImpl()
		{
			base._OnLoadImpl();
		}

        protected override void _OnDisposeImpl()
        {
            base._OnDisposeImpl();
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();
        }

        protected override void _OnHideImpl()
        {
            base._OnHideImpl();
        }

        /// <summary>
        /// Tick and Open both check _window first, so a call made before the window exists is
        /// dropped, not queued for later.
        /// </summary>
        public override void Tick(float deltaTime)
        {
            if (_window != null)
            {
                _window.Tick(deltaTime);
            }
        }

		/// <summary>
		/// 加载给定灵兽的技能信息
		/// </summary>
		/// <param name="masterPetId">主灵兽id</param>
		/// <param name="slavePetId">副灵兽id</param>
		public void Open(int masterPetId, int slavePetId)
        {
            if (_window != null)
            {
                _window.Open(masterPetId, slavePetId);
            }
        }
    }
}
