/*
 * Guild helpers exposed to Lua: a shared instance that can switch a guild scene gadget's state,
 * and a data holder for a guild war scene that its Add methods fill in.
 */
using UnityEngine;
using System.Collections.Generic;
using Client;
using Client.StageUnits;
using Client.BattleFSM;

namespace Client.InGameFSM
{
	[Lua.Wrappable]
	public class GuildStateUtility
	{
		public static GuildStateUtility Instance = new GuildStateUtility();

		public GuildStateUtility()
		{

		}

		public void OnEnter()
		{

		}
		
		public void OnExit()
		{

		}
		
		public void Tick(float deltaTime)
		{

		}

		public bool ChangeGadgetState(int gadgetId, int state)
		{
			int gadgetResId = 68;

			// Looks the gadget up with the fixed value 68 as the first key and the caller's id as
			// the second; a miss, or a unit that is not a Gadget, returns false.
			Gadget gadget = ClientStageUnitManager.Instance.GetStageUnit(gadgetResId, gadgetId) as Gadget;
			if(null != gadget)
			{
				gadget.ChangeState(state);
				return true;
			}

			return false;
		}
	}

	[Lua.Wrappable]
	public class GuildWarSceneInfo
	{
		public List<LuaRoleShowInfo> roleShowInfos;
		public List<int> fsIds;
		public List<int> types;
		public List<int> cds;
		public int stageId;
		public int territoryId;
		public int updateTime;

		public GuildWarSceneInfo()
		{
			roleShowInfos = new List<LuaRoleShowInfo>();
			fsIds = new List<int>();
			types = new List<int>();
			cds = new List<int>();
		}

		public void AddFootStoneId(int id)
		{
			fsIds.Add(id);
		}

		public void AddType(int type)
		{
			types.Add(type);
		}

		public void AddCd(int cd)
		{
			cds.Add(cd);
		}

		public void AddRoleShowInfo(LuaRoleShowInfo lrsi)
		{
			roleShowInfos.Add(lrsi);
		}
	}
}
