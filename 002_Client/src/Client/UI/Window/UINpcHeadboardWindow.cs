/*
 * PrefabLayout lists the child paths of the headboard sub-prefabs. The window finds the
 * "obj_prefab" template, adds a UINpcHeadboard component and hides it. It then moves each listed
 * child out of the template into the template's parent, and only after that builds the headboard
 * pool from the template. Because the children are detached first, pooled clones do not carry
 * these sub-prefabs.
 */
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Client.UI.Controller;
using Client.UI.Window;
using Client.InGameFSM;


namespace Client.UI.Window
{
	public class PrefabLayout
	{
		public const string LargeHpBarPrefab = "grid/npc_hp_big_Progress Bar";
		public const string TriggerPrefab = "grid/npc_trigger_button";
		public const string SmallHpBarPrefab = "grid/npc_hp_monster_Progress Bar";
        public const string PetHpPrefab = "grid/npc_pet_hp_Progress Bar";
        public const string GuildWarPrefab = "grid/npc_guild";
        public const string GuildWarNamePrefab = "grid/npc_name";
    }

	public class UINpcHeadboardWindow : UIWindow<UINpcHeadboardWindow, UINpcHeadboardController>
	{
		public Transform largeHpBarPrefab;
		public Transform triggerPrefab;
		public Transform smallHpPrefab;
        public Transform petHpBarPrefab;
        public Transform guildWarPrefab;
        public Transform guildWarNamePrefab;
		public MBGameObjectPool<UINpcHeadboard> headboardPool { get; private set; }
		public Transform Prefab;

		protected override void _InitialiseImpl()
		{
			Prefab = _GetControlByResourceID<Transform>("obj_prefab");
			Prefab.gameObject.AddComponent<UINpcHeadboard>();
			// The template is deactivated before it becomes the pool's source object.
			Prefab.gameObject.SetActive(false);

			largeHpBarPrefab = _GetDetachedPrefab(PrefabLayout.LargeHpBarPrefab);
			triggerPrefab = _GetDetachedPrefab(PrefabLayout.TriggerPrefab);
			smallHpPrefab = _GetDetachedPrefab(PrefabLayout.SmallHpBarPrefab);
            petHpBarPrefab = _GetDetachedPrefab(PrefabLayout.PetHpPrefab);
            guildWarPrefab = _GetDetachedPrefab(PrefabLayout.GuildWarPrefab);
            guildWarNamePrefab = _GetDetachedPrefab(PrefabLayout.GuildWarNamePrefab);
            
			headboardPool = new MBGameObjectPool<UINpcHeadboard>(Prefab.gameObject, false);
			base._InitialiseImpl();
		}

		/// <summary>
		/// The pool is disposed and set to null, so a second dispose skips it.
		/// </summary>
		protected override void _DisposeImpl()
		{
			if(headboardPool != null)
			{
				headboardPool.Dispose();
				headboardPool = null;
			}
			base._DisposeImpl();
		}

		/// <summary>
		/// Returns null when the path is not found. Otherwise it re-parents the child next to the
		/// template and restores its local position, scale and rotation. This is needed because
		/// assigning Transform.parent keeps the world transform and recomputes the local values.
		/// </summary>
		private Transform _GetDetachedPrefab(string prefabName)
		{
			Transform prefab = Prefab.Find(prefabName);
			if( prefab == null )
			{
				return prefab;
			}
			
			Vector3 localPosition = prefab.localPosition;
			Vector3 localScale = prefab.localScale;
			Quaternion localRotation = prefab.localRotation;
			
			prefab.parent = Prefab.parent;
			
			prefab.localPosition = localPosition;
			prefab.localScale = localScale;
			prefab.localRotation = localRotation;

			return prefab;
		}
	}
}
