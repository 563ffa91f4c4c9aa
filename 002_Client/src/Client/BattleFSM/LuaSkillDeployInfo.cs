/*
 * Data holders that Lua fills to describe skill groups. A LuaSkillDeployInfo pairs an active core
 * id with an attachment core id, and a LuaClientSkillDeployTotal lists such pairs under a name.
 * The container holds the groups and offers Count and an indexer, which
 * LuaOtherRoleSkillInfo.Equip reads.
 */
using System.Collections.Generic;

namespace Client.BattleFSM
{
	[Lua.WrappableAttribute]
	public class LuaSkillDeployInfo
	{
		public int activeSkillCoreId = 0; //主动技能id
		public int attachmentSkillCoreId = 0; //被动技能id

		public LuaSkillDeployInfo () {}
				
	}

	[Lua.WrappableAttribute]
	public class LuaClientSkillDeployTotal
	{
		public List<LuaSkillDeployInfo> skillDeployValues;
		public List<int> skillDeployIndexs;
		public string deployName;

		public LuaClientSkillDeployTotal() 
		{
			skillDeployValues = new List<LuaSkillDeployInfo>();
			skillDeployIndexs = new List<int>();
		}
		
		public void Add(LuaSkillDeployInfo item)
		{
			skillDeployValues.Add(item);
		}
	}

	[Lua.WrappableAttribute]
	public class LuaClientSkillDeployTotalContainer
	{
		public List<LuaClientSkillDeployTotal> container;

		public LuaClientSkillDeployTotalContainer()
		{
			container = new List<LuaClientSkillDeployTotal>();
		}

		public void Add( LuaClientSkillDeployTotal item )
		{
			container.Add(item);
		}

		public int Count
		{
			get
			{
				return container.Count;
			}
		}
		
		/// <summary>
		/// Indexes straight into the list, so an index outside 0 to Count minus one throws.
		/// </summary>
		public LuaClientSkillDeployTotal this[int index]
		{
			get
			{
				return container[index];
			}
		}
	}
}
