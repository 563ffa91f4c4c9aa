/*
 * Picks and shows overhead speech bubbles for stage units. ShowTalkBubble and ShowPetBubble first
 * store per-call state in the singleton (_curCareer and _curTimes, or _curPetID). They then let
 * RandomUtility.Random pick an index from the metadata's bubble list through a weight callback
 * that reads that state, so the state must be set before the pick. The chosen item becomes a
 * TalkBubbleLua, whose constructor resolves the model, the placeholder text and a height offset,
 * and it is handed to the Lua UI controller's showBubble function. TalkBubbleObject keeps the
 * per-source show count that feeds the min/max times rules for talk bubbles.
 */
using UnityEngine;
using System;
using Unique;
using Unique.StageUnits;
using Client.StageUnits;
using LuaInterface;
using Lua;
using Metadata;

namespace Client
{
	[Lua.Wrappable]
	public class TalkBubbleLua
	{
		public int id;                      //唯一标示
		public string text;                 //内容，随机
		public bool clearOld;               //播放同个组时，是否把前一个的清除
		public int fontSize;                //字号，随机
		public float durationTime;          //持续时间
		public TransformObject targetTransform; //头顶，单位头顶或通过隔空路径点获取
		public int resetTimes;              //连续出现几次后，不再出现
		public int pivot;                   //气泡位置
		public Vector3 offset;              //偏移
		public int layer;                   //气泡Z层次

		/// <summary>
		/// 普通气泡
		/// </summary>
		public TalkBubbleLua(TalkBubbleMetadata.RandomBubbleItem bubble, StageUnit stageUnit, int resetTimes)
		{
			targetTransform = stageUnit.GetModel();
			if (targetTransform == null)
			{
				Console.Warning.WriteLine("UI/Bubble: NPC没有模型");
			}

			// id is taken from the unit model's instance ID.
			id = targetTransform.GetInstanceID();
			text = _FormatContent(bubble.text, stageUnit);
			fontSize = bubble.fontSize;
			durationTime = bubble.durationTime;
			this.resetTimes = resetTimes;

			clearOld = bubble.clearOld;
			pivot = (int)bubble.pivot;
			// The offset starts from the configured X/Y/Z. For monsters and players Y is then
			// raised by the unit's title height plus 1, e.g. offsetY 0.5 with TitleHeight 2 gives
			// 3.5; other unit types keep the configured offset.
			offset = new Vector3(bubble.offsetX, bubble.offsetY, bubble.offsetZ);
			if (stageUnit is Monster)
			{
				offset.y += (stageUnit as Monster).NPCTemplate.attribute.TitleHeight + 1;
			}
			else if (stageUnit is PlayerUnit) 
			{
				offset.y += (stageUnit as PlayerUnit).player.GetPlayerInfo().TitleHeight + 1;
			}
			layer = bubble.layer;
		}

		/// <summary>
		/// 宠物气泡
		/// </summary>
		public TalkBubbleLua(PetBubbleMetadata.RandomPetBubbleItem bubble, StageUnit stageUnit)
		{
			targetTransform = stageUnit.GetModel();
			if (targetTransform == null)
			{
				Console.Error.WriteLine("UI/Bubble: Pet没有模型");
			}

			id = targetTransform.GetInstanceID();
			text = _FormatContent(bubble.text, stageUnit);
			fontSize = bubble.fontSize;
			durationTime = bubble.durationTime;
			clearOld = bubble.clearOld;
			pivot = (int)bubble.pivot;
			offset = new Vector3(bubble.offsetX, bubble.offsetY, bubble.offsetZ);
			if (stageUnit is PetUnit)
			{
				offset.y += (stageUnit as PetUnit).pet.singlePetInfo.resourceTemplate.title_height + 1;
			}
		}

		/// <summary>
		/// Leaves every field at its default value.
		/// </summary>
		public TalkBubbleLua()
		{

		}

		private string _FormatContent(string content, StageUnit stageUnit)
		{
			string finalContent = content;
			if (finalContent.Contains("#CombatName#"))
			{
				if (stageUnit is PlayerUnit)
				{
					PlayerUnit unit = stageUnit as PlayerUnit;
					finalContent = finalContent.Replace("#CombatName#", unit.player.Name);
				}
				else if (stageUnit is Monster)
				{
					Monster unit = stageUnit as Monster;
					finalContent = finalContent.Replace("#CombatName#", unit.NPCTemplate.present.Name);
				}
				else if (stageUnit is PetUnit)
				{
					PetUnit unit = stageUnit as PetUnit;
					finalContent = finalContent.Replace("#CombatName#", unit.pet.singlePetInfo.PetBBName);
				}
			}

			if (finalContent.Contains("#HostPlayerName#"))
			{
				finalContent = finalContent.Replace("#HostPlayerName#", Client.Character.PlayerManager.Instance.GetHostPlayer().Name);
			}

			if (finalContent.Contains("#JobName#"))
			{
				// #JobName# uses the host player's career, not the speaking unit's; careers
				// outside the four cases replace it with an empty string.
				string jobName = string.Empty;
				var config = MetadataManager.Instance.GetConfig<UILoginLocaleConfig>();
				switch (Client.Character.PlayerManager.Instance.GetHostPlayer().Career)
				{
					case CareerType.Vanguard:
						jobName = config.emberblade_career_text;
						break;
					case CareerType.Security:
						jobName = config.kitsune_career_text;
						break;
					case CareerType.Technician:
						jobName = config.engineer_career_text;
						break;
					case CareerType.Doll:
						jobName = config.doll_career_text;
						break;
					default:
						break;
				}
				finalContent = finalContent.Replace("#JobName#", jobName);
			}

			return finalContent;
		}
	}

	public class TalkBubbleManager
	{
		/// <summary>
		/// _curPetID, _curTimes and _curCareer only carry data from a Show call into its weight
		/// callback during that same pick.
		/// </summary>
		private int _curPetID;
		public static TalkBubbleManager Instance = new TalkBubbleManager();

		private int _curTimes;
		private BubbleCareerEnum _curCareer;
		private TalkBubbleManager() { }

		/// <summary>
		/// Cached Lua controller table, fetched lazily on the first bubble shown.
		/// </summary>
		private LuaTable _luaUIController = null;

		public void ShowPetBubble(PetBubbleObject petBubbleObj, StageUnit stageUnit, object caller)
		{
			// Reset first so a value from an earlier call cannot leak into this pick.
			_curPetID = 0;
			// In Winmain mode pet bubbles appear only while the game FSM is in the InGame state.
			if (Game.IsWinmainMode() && Game.Instance.GameFsm.CurrentStateType != GameFSM.FSMStateType.InGame)
			{
				return;
			}

			PetUnit petUnit = stageUnit as PetUnit;
			if (petUnit == null)
			{
				Console.Warning.WriteLine("非PetUnit调了ShowPetBubble", caller.ToString());
				return;
			}
			if (stageUnit.GetModel() == null)
			{
				return;
			}
			// For the host's own pet the shapeshifting pet's id is preferred; if that is 0, or the
			// pet belongs to someone else, the pet's own PetId is used instead.
			var isMyPet = petUnit.GetMaster() is HostPlayerUnit;
			if (isMyPet) {
				_curPetID = PlayerPetsInfoManager.Instance.GetHostPetsInfo().shapeshiftingPet.PetId;
			}
			if (_curPetID == 0) {
				_curPetID = petUnit.pet.singlePetInfo.PetId;
			}
			PetBubbleMetadata bubbleMetadata = petBubbleObj.petBubbleMetadata;
			var bubbleList = bubbleMetadata.bubbleItems;
			int curIndex = Unique.RandomUtility.Random<PetBubbleMetadata.RandomPetBubbleItem>(bubbleList, _WeightPetBubbleComputer, caller);
			// A negative index means no item was chosen, and nothing is shown.
			if (curIndex >= 0)
			{
				var bubble = bubbleList[curIndex];
				// An onlyHostPet item picked for another player's pet is dropped rather than
				// re-picked, so that call shows nothing.
				if (bubble.onlyHostPet)
				{
					if (petUnit.GetMaster() is HostPlayerUnit)
					{
						_ShowLuaBubble(new TalkBubbleLua(bubble, stageUnit));
					}
				}
				else
				{
					_ShowLuaBubble(new TalkBubbleLua(bubble, stageUnit));
				}
			}
		}

		/// <summary>
		/// Items with petid -1 apply to any pet; any other petid gets weight 0 unless it equals
		/// _curPetID.
		/// </summary>
		private float _WeightPetBubbleComputer(PetBubbleMetadata.RandomPetBubbleItem bubble)
		{
			if (bubble.petid != -1 && bubble.petid != _curPetID)
			{
				return 0;
			}
			return bubble.randomWeight;
		}

		public void ShowTalkBubble(TalkBubbleObject talkBubbleObj, StageUnit stageUnit, object caller)
		{
			if (stageUnit.GetModel() == null)
			{
				Console.Warning.WriteLine("UI/Bubble: NPC没有模型");
				return;
			}
			// Both values must be set before the random pick because the weight callback reads
			// them.
			_curCareer = _GetBubbleCareerEnum(stageUnit);
			TalkBubbleMetadata bubbleMetadata = talkBubbleObj.talkBubbleMetadata;
			_curTimes = talkBubbleObj.showTimes;
			var bubbleList = bubbleMetadata.bubbleItems;
			int curIndex = Unique.RandomUtility.Random<TalkBubbleMetadata.RandomBubbleItem>(bubbleList, _WeightTalkBubbleComputer, caller);
			if (curIndex >= 0)
			{
				var bubble = bubbleList[curIndex];
				// An item with empty text is a valid pick that shows nothing and does not advance
				// the show count.
				if (!string.IsNullOrEmpty(bubble.text))
				{
					_ShowLuaBubble(new TalkBubbleLua(bubble, stageUnit, bubbleMetadata.resetTimes));
					// The count read above was taken before this increment, so the first show of a
					// source sees 0.
					talkBubbleObj.AddShowTime();
				}
			}
		}

		/// <summary>
		/// Non-player units map to Other; players map by their career.
		/// </summary>
		private BubbleCareerEnum _GetBubbleCareerEnum(StageUnit stageUnit)
		{
			var myCareer = BubbleCareerEnum.Other;
			if (stageUnit is PlayerUnit)
			{
				var playerUnit = stageUnit as PlayerUnit;
				myCareer = _GetBubbleCareerEnum(playerUnit.player.Career);
			}
			return myCareer;
		}

		private BubbleCareerEnum _GetBubbleCareerEnum(CareerType careerType)
		{
			BubbleCareerEnum unitCareer;
			switch (careerType)
			{
			case CareerType.Doll:
				unitCareer = BubbleCareerEnum.Doll;
				break;
			case CareerType.Vanguard:
				unitCareer = BubbleCareerEnum.Emberblade;
				break;
			case CareerType.Technician:
				unitCareer = BubbleCareerEnum.Engineer;
				break;
			case CareerType.Security:
				unitCareer = BubbleCareerEnum.Kitsune;
				break;
			default:
				unitCareer = BubbleCareerEnum.Other;
				break;
			}
			return unitCareer;
		}

		/// <summary>
		/// Filters items by conditions, where NONE or 0 means no constraint. selfCareer must match
		/// the speaking unit, hostCareer must match the local host player's career, and _curTimes
		/// must lie within minTimes..maxTimes inclusive. Example: minTimes 2 and maxTimes 3 allow
		/// the item only at counts 2 and 3. Items that pass weigh randomWeight.
		/// </summary>
		private float _WeightTalkBubbleComputer(TalkBubbleMetadata.RandomBubbleItem bubble)
		{
			if (bubble.selfCareer != BubbleCareerEnum.NONE && _curCareer != bubble.selfCareer)
			{
				return 0;
			}
			if (bubble.hostCareer != BubbleCareerEnum.NONE)
			{

				var hostCareer = _GetBubbleCareerEnum(Client.Character.PlayerManager.Instance.GetHostPlayer().Career);
				if (hostCareer != bubble.hostCareer)
				{
					return 0;
				}
			}
			if (bubble.minTimes > 0 && _curTimes < bubble.minTimes)
			{
				return 0;
			}
			if (bubble.maxTimes > 0 && _curTimes > bubble.maxTimes)
			{
				return 0;
			}
			return bubble.randomWeight;
		}

		/// <summary>
		/// Asks Lua UIManager.GetLuaUIController for the controller; if the table or function is
		/// missing, the cache stays null and the next show tries again.
		/// </summary>
		private void _GetLuaUIController()
		{
			LuaTable luaMgr = LuaManager.Instance.GetLuaTable("UIManager");
			if (luaMgr != null)
			{
				LuaFunction getDownloadLuaUIController = luaMgr["GetLuaUIController"] as LuaFunction;
				if (getDownloadLuaUIController != null)
				{
					LuaResult pLuaUIController = getDownloadLuaUIController.CallFunc("UIUIController", true);
					_luaUIController = pLuaUIController.GetObject() as LuaTable;
				}
			}
		}

		private void _ShowLuaBubble(TalkBubbleLua luabubble)
		{
			if (_luaUIController == null)
			{
				_GetLuaUIController();
			}
			if(_luaUIController != null)
			{
				LuaFunction fun = _luaUIController["showBubble"] as LuaFunction;
				if(fun != null)
				{
					// The controller table is passed as the first argument, the form a Lua
					// function defined with a colon expects.
					fun.CallAction(_luaUIController, luabubble);
				}
			}
		}
	}

	/// <summary>
	/// Per-source counter of shown talk bubbles, paired with its metadata.
	/// </summary>
	public class TalkBubbleObject
	{
		private int _showTimes = 0;
		private TalkBubbleMetadata _talkBubbleMetadata;

		public TalkBubbleObject(TalkBubbleMetadata metadata)
		{
			_talkBubbleMetadata = metadata;
		}

		public void AddShowTime()
		{
			_showTimes++;
			// The count wraps once it passes resetTimes: with resetTimes 3 it runs 1, 2, 3, then 4
			// resets to 0, so showTimes cycles through 0..3.
			if (_showTimes > talkBubbleMetadata.resetTimes)
			{
				_showTimes = 0;
			}
		}

		public int showTimes
		{
			get
			{
				return _showTimes;
			}
		}

		public TalkBubbleMetadata talkBubbleMetadata
		{
			get
			{
				return _talkBubbleMetadata;
			}
		}
	}
}
