/*
 * Integer codes for the kinds of stage object, with a lookup that turns a code into a readable
 * name. Several constants share a value with others: ObjectType_NpcBirthPoint equals Monster, and
 * the Area, CameraArea and FishingSpot names equal AreaUnit, CameraAreaUnit and FishPondUnit. The
 * name table covers only the codes from None through OwnersPet.
 */
using System.Collections.Generic;

namespace Unique.StageUnits
{
	[Lua.Wrappable]
	public class ObjectType
	{
		/// <summary>
		/// Code 5 has no constant, and the codes from 18 to 26 are listed without names in the
		/// table below.
		/// </summary>
		public const int None = 0;
		public const int StageUnit = 1;
		/// IStageUnit可寻址对象
		public const int AI = 2;
		public const int AreaUnit = 3;
		public const int StageProxy = 4; //AIEngine中对应的代理
		public const int WormholeUnit = 6;
		public const int CameraAreaUnit = 7;
		public const int FishPondUnit = 8;//钓鱼点
		public const int Master = 9;
		public const int PortalGate = 10; //传送门
		public const int Pallet = 11; //拣取底座
		public const int Waypoint = 12;
		public const int MainTarget = 13; //主要目标点
		public const int GuidePoint = 14; //引导点
		public const int Encounter = 15; //自动遭遇战拥有的AI，用于寻路测点
		public const int EncounterPlayer = 16; //自动遭遇战创建的以玩家NPC，用于寻路测试
		public const int OwnersPet = 17; // npc对应作用者的宠物

		public const int Character = 18;
		public const int Target = 19;
		public const int ROLEOTHER = 20;
		public const int Stage = 21;
		public const int SkillSubCaster = 22;
		public const int ObjectType_Tower = 23;
		public const int ObjectType_Kurogo = 24;
		public const int ObjectType_Breakable = 25;
		public const int ObjectType_Bee = 26;
		/// <summary>
		/// Unit types of the client's monsters, gadgets and pets (ClientObjectType's numbers):
		/// monster and gadget birth points name the units spawned on them.
		/// </summary>
		public const int Monster = 66;
		public const int ObjectType_NpcBirthPoint = Monster;
		/// <summary>
		/// The metadata's names of the units spawned from area, camera-area and fishing-spot data.
		/// </summary>
		public const int ObjectType_Area = AreaUnit;
		public const int ObjectType_CameraArea = CameraAreaUnit;
		public const int ObjectType_FishingSpot = FishPondUnit;
		public const int ObjectType_GadgetBirthPoint = 68;
		public const int Pet = 70;

		/// <summary>
		/// Custom sits at 64, between ObjectType_Bee and Monster, and is not in the name table.
		/// </summary>
		public const int Custom = 64;

		protected static Dictionary<int, string> _objectTypes;

		/// <summary>
		/// Each Add would throw if two of these constants had equal values, so only distinct base
		/// codes are registered here.
		/// </summary>
		static ObjectType()
		{
			_objectTypes = new Dictionary<int, string>();
			_objectTypes.Add(None, "None");
			_objectTypes.Add(AI, "AI");
			_objectTypes.Add(StageUnit, "StageUnit");
			_objectTypes.Add(AreaUnit, "AreaUnit");
			_objectTypes.Add(StageProxy, "StageProxy");
			_objectTypes.Add(WormholeUnit, "WormholeUnit");
			_objectTypes.Add(CameraAreaUnit, "CameraAreaUnit");
			_objectTypes.Add(FishPondUnit, "FishPondUnit");
			_objectTypes.Add(Master, "Master");
			_objectTypes.Add(PortalGate, "PortalGate");
			_objectTypes.Add(Pallet, "Pallet");
			_objectTypes.Add(Waypoint, "Waypoint");
			_objectTypes.Add(MainTarget, "MainTarget");
			_objectTypes.Add(GuidePoint, "GuidePoint");
			_objectTypes.Add(Encounter, "Encounter");
			_objectTypes.Add(EncounterPlayer, "EncounterPlayer");
			_objectTypes.Add(OwnersPet, "OwnersPet");
		}

		/// <summary>
		/// Unregistered codes return a message instead of throwing, so ToString(66) returns
		/// "ObjectType not Exist:66".
		/// </summary>
		public static string ToString(int type)
		{
			string message;
            if (!_objectTypes.TryGetValue(type, out message))
            {
                message = "ObjectType not Exist:" + type;
            }
            return message;
		}
	}

}
