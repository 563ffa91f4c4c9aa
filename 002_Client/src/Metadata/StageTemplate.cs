/*
 * Holds one stage's layout and reads it from a binary reader in a fixed field order: name, AI,
 * scene ids, potion count, birth points, camera and audio blocks, thirteen typed lists of stage
 * units, the guide path, then text and id. Lookups go through GetList, which maps a
 * StageUnitMetadataType to its list field; cloning, visiting, id searches, group searches and id
 * allocation build on it. A static scratch list is shared by the two group searches. The two event
 * value classes at the end carry no payload and differ only in their type codes and event kinds.
 */
using System;
using System.Collections.Generic;

namespace Metadata
{
	/// <summary>
	/// 关卡模板
	/// </summary>
	public sealed class StageTemplate : DisplayInfoTemplate, ILoadable
	{
		/// <summary>
		/// 稀有怪
		/// </summary>
		public const int RareMonsterInstanceID = 999;

		/// <summary>
		/// Enum values 0 to 14 are cast to StageUnitMetadataType and tried by Clone, ApplyVisitor
		/// and the group searches; values GetList has no case for give null and are skipped.
		/// </summary>
		private const int StageUnitMetadataTypeCount = 15;

		public LocaleText Name;

		public int AI;

		/// <summary>
		/// 场景ＩＤ
		/// </summary>
		public int[] SceneDataIDs;

		/// <summary>
		/// 药水数量
		/// </summary>
		public int DrinkPotionCount;

		public PlayerBirthPointMetadata[] PlayerBirthPoints;

		/// <summary>
		/// 相机数据
		/// </summary>
		public CameraMetadata CameraData;

		/// <summary>
		/// 音频数据
		/// </summary>
		public StageAudioMetadata AudioData;
		
		public List<StageUnitMetadata> normalMonsterDatas;
		public List<StageUnitMetadata> monsterBornPointDatas;
		public List<StageUnitMetadata> rareMonsterBornPointDatas;
		/// <summary>
		/// 托盘数据
		/// </summary>
		public List<StageUnitMetadata> palletUnitDatas;

		/// <summary>
		/// 传送门
		/// </summary>
		public List<StageUnitMetadata> doors;

		/// <summary>
		/// 机关
		/// </summary>
		public List<StageUnitMetadata> gadgets;

		/// <summary>
		/// 大区域
		/// </summary>
		public List<StageUnitMetadata> areaUnits;

		/// <summary>
		/// 传送点
		/// </summary>
		public List<StageUnitMetadata> waypoints;

		/// <summary>
		/// 去处的引导点
		/// </summary>
		public List<StageUnitMetadata> guidePoints;

		public List<StageUnitMetadata> encounterUnits;
		
		/// <summary>
		/// 虫洞
		/// </summary>
		public List<StageUnitMetadata> wormholeUnits;

		public List<StageUnitMetadata> cameraAreaUnits;

		public List<StageUnitMetadata> fishPondUnits;

		public GuidePathListMetadata guidePathList;

		/// <summary>
		/// Scratch list shared by every instance and used by GetStageUnitMetadataList and
		/// GetFirstStageUnitMetadata; each clears it on entry and before every return, so it holds
		/// nothing between calls.
		/// </summary>
		private static List<List<StageUnitMetadata>> _s_helper_lists = new List<List<StageUnitMetadata>>();

		/// <summary>
		/// Gives every field a non-null value so a template is usable without Load, and so Load's
		/// null checks on the lists take the Clear branch; SceneDataIDs starts as one zero entry
		/// and PlayerBirthPoints as one default point.
		/// </summary>
		public StageTemplate()
		{
			SceneDataIDs = new int[1];
			PlayerBirthPoints = new PlayerBirthPointMetadata[]{new PlayerBirthPointMetadata()};
			CameraData = new CameraMetadata();
			AudioData = new StageAudioMetadata();
			normalMonsterDatas = new List<StageUnitMetadata>();
            monsterBornPointDatas = new List<StageUnitMetadata>();
            rareMonsterBornPointDatas = new List<StageUnitMetadata>();
			palletUnitDatas = new List<StageUnitMetadata>();
			doors = new List<StageUnitMetadata>();
			gadgets = new List<StageUnitMetadata>();
			areaUnits = new List<StageUnitMetadata>();
			waypoints = new List<StageUnitMetadata>();
            guidePoints = new List<StageUnitMetadata>();
            encounterUnits = new List<StageUnitMetadata>();
            wormholeUnits = new List<StageUnitMetadata>();
            cameraAreaUnits = new List<StageUnitMetadata>();
            fishPondUnits = new List<StageUnitMetadata>();
			guidePathList = new GuidePathListMetadata();
		}
		
		/// <summary>
		/// Reads fields in exactly the order the writer put them; a changed order or a skipped read
		/// shifts every later field. Optional objects come as a boolean flag followed by their
		/// data; when the flag is false, CameraData, AudioData and guidePathList keep their
		/// previous values, while fresh array slots stay null.
		/// </summary>
		public override void Load(Unique.IO.IOctetsReader reader)
		{
			Name.text = reader.ReadString();
			AI = reader.ReadInt32();

			SceneDataIDs = new int[reader.ReadInt32()];
			for(int i = 0; i < SceneDataIDs.Length; i++)
				SceneDataIDs[i] = reader.ReadInt32();

			DrinkPotionCount = reader.ReadInt32();

			PlayerBirthPoints = new PlayerBirthPointMetadata[reader.ReadInt32()];
			for(int i = 0; i < PlayerBirthPoints.Length; i++)
			{
				if(reader.ReadBoolean())
				{
					// Birth points, camera, audio and the guide path are created from a fixed
					// factory code, unlike the unit lists, which read a code per entry.
					PlayerBirthPoints[i] = (PlayerBirthPointMetadata) MetaFactory.Create(10546);
					PlayerBirthPoints[i].Load(reader);
				}
			}

			if(reader.ReadBoolean())
			{
				CameraData = (CameraMetadata) MetaFactory.Create(10073);
				CameraData.Load(reader);
			}

			if(reader.ReadBoolean())
			{
				AudioData = (StageAudioMetadata) MetaFactory.Create(10677);
				AudioData.Load(reader);
			}

			// Each of the thirteen unit lists below has the same layout: an Int32 count, then per
			// entry a presence flag and, if set, a UInt16 factory code followed by that object's
			// own data, so entries in one list can be different StageUnitMetadata subclasses. An
			// existing list is cleared and reused rather than replaced.
			int count;
			count = reader.ReadInt32();
			if(normalMonsterDatas == null)
			{
				normalMonsterDatas = new List<StageUnitMetadata>(count);
			}
			else
			{
				normalMonsterDatas.Clear();
			}

			for(int i = 0; i < count; i++)
			{
				// The null placeholder makes index i exist before it is assigned; an absent entry
				// stays null and keeps later positions in place, e.g. count 3 with flags true,
				// false, true gives [unit, null, unit].
				normalMonsterDatas.Add(null);
				if(reader.ReadBoolean())
				{
					normalMonsterDatas[i] = (StageUnitMetadata) MetaFactory.Create(reader.ReadUInt16());
					normalMonsterDatas[i].Load(reader);
				}
			}

			count = reader.ReadInt32();
			if(monsterBornPointDatas == null)
			{
				monsterBornPointDatas = new List<StageUnitMetadata>(count);
			}
			else
			{
                monsterBornPointDatas.Clear();
			}
			
			for(int i = 0; i < count; i++)
			{
                monsterBornPointDatas.Add(null);
				if(reader.ReadBoolean())
				{
					monsterBornPointDatas[i] = (StageUnitMetadata) MetaFactory.Create(reader.ReadUInt16());
					monsterBornPointDatas[i].Load(reader);
				}
			}

			count = reader.ReadInt32();
			if(rareMonsterBornPointDatas == null)
			{
				rareMonsterBornPointDatas = new List<StageUnitMetadata>(count);
			}
			else
			{
                rareMonsterBornPointDatas.Clear();
			}
			
			for(int i = 0; i < count; i++)
			{
                rareMonsterBornPointDatas.Add(null);
				if(reader.ReadBoolean())
				{
					rareMonsterBornPointDatas[i] = (StageUnitMetadata) MetaFactory.Create(reader.ReadUInt16());
					rareMonsterBornPointDatas[i].Load(reader);
				}
			}
			
			count = reader.ReadInt32();
			if(palletUnitDatas == null)
			{
				palletUnitDatas = new List<StageUnitMetadata>(count);
			}
			else
			{
				palletUnitDatas.Clear();
			}
			
			for(int i = 0; i < count; i++)
			{
				palletUnitDatas.Add(null);
				if(reader.ReadBoolean())
				{
					palletUnitDatas[i] = (StageUnitMetadata) MetaFactory.Create(reader.ReadUInt16());
					palletUnitDatas[i].Load(reader);
				}
			}

			count = reader.ReadInt32();
			if(doors == null)
			{
				doors = new List<StageUnitMetadata>(count);
			}
			else
			{
				doors.Clear();
			}
			
			for(int i = 0; i < count; i++)
			{
				doors.Add(null);
				if(reader.ReadBoolean())
				{
					doors[i] = (StageUnitMetadata) MetaFactory.Create(reader.ReadUInt16());
					doors[i].Load(reader);
				}
			}
			
			count = reader.ReadInt32();
			if(gadgets == null)
			{
				gadgets = new List<StageUnitMetadata>(count);
			}
			else
			{
				gadgets.Clear();
			}
			
			for(int i = 0; i < count; i++)
			{
				gadgets.Add(null);
				if(reader.ReadBoolean())
				{
					gadgets[i] = (StageUnitMetadata) MetaFactory.Create(reader.ReadUInt16());
					gadgets[i].Load(reader);
				}
			}
			
			count = reader.ReadInt32();
			if(areaUnits == null)
			{
				areaUnits = new List<StageUnitMetadata>(count);
			}
			else
			{
				areaUnits.Clear();
			}
			
			for(int i = 0; i < count; i++)
			{
				areaUnits.Add(null);
				if(reader.ReadBoolean())
				{
					areaUnits[i] = (StageUnitMetadata) MetaFactory.Create(reader.ReadUInt16());
					areaUnits[i].Load(reader);
				}
			}
			
			count = reader.ReadInt32();
			if(waypoints == null)
			{
				waypoints = new List<StageUnitMetadata>(count);
			}
			else
			{
				waypoints.Clear();
			}
			
			for(int i = 0; i < count; i++)
			{
				waypoints.Add(null);
				if(reader.ReadBoolean())
				{
					waypoints[i] = (StageUnitMetadata) MetaFactory.Create(reader.ReadUInt16());
					waypoints[i].Load(reader);
				}
			}
			
			count = reader.ReadInt32();
			if(guidePoints == null)
			{
				guidePoints = new List<StageUnitMetadata>(count);
			}
			else
			{
				guidePoints.Clear();
			}
			
			for(int i = 0; i < count; i++)
			{
				guidePoints.Add(null);
				if(reader.ReadBoolean())
				{
					guidePoints[i] = (StageUnitMetadata) MetaFactory.Create(reader.ReadUInt16());
					guidePoints[i].Load(reader);
				}
			}

			count = reader.ReadInt32();
			if(encounterUnits == null)
			{
				encounterUnits = new List<StageUnitMetadata>(count);
			}
			else
			{
				encounterUnits.Clear();
			}

			for (int i = 0; i < count; i++)
			{
				encounterUnits.Add(null);
				if (reader.ReadBoolean())
				{
					encounterUnits[i] = (StageUnitMetadata)MetaFactory.Create(reader.ReadUInt16());
					encounterUnits[i].Load(reader);
				}
			}						

			count = reader.ReadInt32();
			if(wormholeUnits == null)
			{
				wormholeUnits = new List<StageUnitMetadata>(count);
			}
			else
			{
				wormholeUnits.Clear();
			}
			
			for(int i = 0; i < count; i++)
			{
				wormholeUnits.Add(null);
				if(reader.ReadBoolean())
				{
					wormholeUnits[i] = (StageUnitMetadata) MetaFactory.Create(reader.ReadUInt16());
					wormholeUnits[i].Load(reader);
				}
			}

			count = reader.ReadInt32();
			if (cameraAreaUnits == null)
			{
				cameraAreaUnits = new List<StageUnitMetadata>(count);
			}
			else
			{
				cameraAreaUnits.Clear();
			}
			
			for (int i = 0; i < count; i++)
			{
				cameraAreaUnits.Add(null);
				if (reader.ReadBoolean())
				{
					cameraAreaUnits[i] = (StageUnitMetadata)MetaFactory.Create(reader.ReadUInt16());
					cameraAreaUnits[i].Load(reader);
				}
			}

			count = reader.ReadInt32();
			if (fishPondUnits == null)
			{
				fishPondUnits = new List<StageUnitMetadata>(count);
			}
			else
			{
				fishPondUnits.Clear();
			}
			
			for (int i = 0; i < count; i++)
			{
				fishPondUnits.Add(null);
				if (reader.ReadBoolean())
				{
					fishPondUnits[i] = (StageUnitMetadata)MetaFactory.Create(reader.ReadUInt16());
					fishPondUnits[i].Load(reader);
				}
			}

			if(reader.ReadBoolean())
			{
				guidePathList = (GuidePathListMetadata) MetaFactory.Create(10301);
				guidePathList.Load(reader);
			}

			// text and id come last in the stream, after all unit data.
			this.text = reader.ReadString();
			
			this.id = reader.ReadInt32();
		}
		
		public override ushort GetMetadataType()
		{
			return 10684;
		}

		/// <summary>
		/// Copies only id and Name plus a clone of each unit in every mapped list, made by the
		/// unit's own Clone; the other fields keep the new constructor's defaults, and the clones
		/// go into the lists that constructor created.
		/// </summary>
		public StageTemplate Clone()
		{
			StageTemplate stageTemplate = new StageTemplate();
			stageTemplate.id = id;
			stageTemplate.Name = Name;
			for(int i = 0; i < StageUnitMetadataTypeCount; i++)
			{
				StageUnitMetadataType type = (StageUnitMetadataType) i;
				List<StageUnitMetadata> current = GetList(type);
				if(current != null)
				{
					List<StageUnitMetadata> target = stageTemplate.GetList(type);
					for(int j = 0; j < current.Count; j++)
						target.Add(current[j].Clone());
				}
			}
			
			return stageTemplate;
		}
		
		/// <summary>
		/// 根据类类型和ID查找对应的数据
		/// </summary>
		/// <returns>但如果该关卡中没有则返回null</returns>
		/// <param name="meta">类型和ID</param>
		public StageUnitMetadata GetStageUnitMetadata(ObjectMeta meta)
		{
			// A null meta gives null; otherwise the lookup is by type and id as in the overload
			// further down.
			if(meta == null)
				return null;
			
			return GetStageUnitMetadata(meta.metaType, meta.id);
		}
		
		/// <summary>
		/// 是否可以放置,主要用于特殊处理策划工具中模板和实例ID的问题
		/// </summary>
		/// <returns><c>true</c>, if spawnable was spawnabled, <c>false</c> otherwise.</returns>
		/// <param name="type">类型</param>
		public bool Spawnable(StageUnitMetadataType type)
		{
			// Eight types count as placeable; RareMonsterBirthPoint, Door, WaypointUnit,
			// GuidePointUnit and EncounterUnit do not, so the group searches never look in those
			// lists. Uses no instance state.
			return type == StageUnitMetadataType.NormalMonster 
				|| type == StageUnitMetadataType.MonsterBirthPoint
				|| type == StageUnitMetadataType.PalletUnit
				|| type == StageUnitMetadataType.Gadget
				|| type == StageUnitMetadataType.AreaUnit
				|| type == StageUnitMetadataType.WormholeUnit
				|| type == StageUnitMetadataType.CameraAreaUnit
				|| type == StageUnitMetadataType.FishPondUnit;
		}

		/// <summary>
		/// Appends to ret without clearing it, so repeated calls with the same list accumulate
		/// results. Matches come in ascending enum value of their type, then in list order within
		/// each type.
		/// </summary>
		public void GetStageUnitMetadataList(int group, ref List<StageUnitMetadata> ret)
		{
            _s_helper_lists.Clear();
			for(int i = 0; i < StageUnitMetadataTypeCount; i++)
			{
				StageUnitMetadataType type = (StageUnitMetadataType) i;
				if(Spawnable(type))
				{
					_s_helper_lists.Add(GetList(type));
				}
			}

			for(int i = 0; i < _s_helper_lists.Count; i++)
			{
				List<StageUnitMetadata> list = _s_helper_lists[i];
				for(int j = 0; j < list.Count; j++)
				{
					StageUnitMetadata sum = list[j];
					if(sum.group == group)
						ret.Add(sum);
				}
			}
            _s_helper_lists.Clear();
		}

		/// <summary>
		/// 查找与Group相等的侦测点
		/// </summary>
		public List<StageUnitMetadata> GetStageUnitMetadataList(int group)
		{
			// Builds a fresh list per call; the ref overload lets a caller reuse one list.
			List<StageUnitMetadata> ret = new List<StageUnitMetadata>();
			GetStageUnitMetadataList(group, ref ret);

            return ret;
		}

		/// <summary>
		/// Same scan order as GetStageUnitMetadataList, but returns the first unit whose group
		/// matches, clearing the scratch list on that early return too; null when no placeable unit
		/// has the group.
		/// </summary>
		public StageUnitMetadata GetFirstStageUnitMetadata(int group)
		{
            _s_helper_lists.Clear();
			for(int i = 0; i < StageUnitMetadataTypeCount; i++)
			{
				StageUnitMetadataType type = (StageUnitMetadataType) i;
				if(Spawnable(type))
				{
					_s_helper_lists.Add(GetList(type));
				}
			}
			
			for(int i = 0; i < _s_helper_lists.Count; i++)
			{
				List<StageUnitMetadata> list = _s_helper_lists[i];
				for(int j = 0; j < list.Count; j++)
				{
					StageUnitMetadata sum = list[j];
					if(sum.group == group)
					{
						_s_helper_lists.Clear();
						return sum;
					}
				}
			}
            _s_helper_lists.Clear();
            return null;
		}
		
		/// <summary>
		/// Linear search of one type's list where the first matching id wins, so a duplicate id
		/// hides later ones. Gives null for a type GetList does not map or when no id matches.
		/// </summary>
		public StageUnitMetadata GetStageUnitMetadata(StageUnitMetadataType stageUnitMetadataType, int unitTemplateID)
		{
			List<StageUnitMetadata> list = GetList(stageUnitMetadataType);
			if(list == null)
				return null;
			
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i].id == unitTemplateID)
				{
					return list[i];
				}
			}
			return null;
		}

		/// <summary>
		/// The first unit of any type whose id reads as the given text, or null.
		/// </summary>
		public StageUnitMetadata FindStageUnit(string id)
		{
			StageUnitMetadata found = null;
			// Compares the id's decimal text with the argument, so "12" matches id 12 but "012" or
			// " 12" do not. Once found is set the visitor returns false, which stops ApplyVisitor
			// at the first match in enum-then-list order.
			ApplyVisitor(delegate(StageUnitMetadata unit) {
				if (unit != null && unit.id.ToString() == id)
					found = unit;
				return found == null;
			});
			return found;
		}

		/// <summary>
		/// 访问所有的数据,过滤器由getSpawnableList获取到的数据类型组合而成
		/// </summary>
		public void ApplyVisitor(Func<StageUnitMetadata, bool> visitor, StageUnitMetadataType[] filter = null)
		{
			//如果是空的,使用全数据
			if(filter == null)
			{
				// Every enum value from 0 to StageUnitMetadataTypeCount - 1 is tried and unmapped
				// ones are skipped.
				for(int i = 0, count = StageUnitMetadataTypeCount; i < count; i ++)
				{
					StageUnitMetadataType type = (StageUnitMetadataType) i;
					List<StageUnitMetadata> list = GetList(type);
					if(list != null)
					{
						foreach(var value in list)
						{
							// Null entries are passed to the visitor as they are; a false return
							// ends the whole walk, not just the current list.
							bool ret = visitor(value);
							if(!ret)
								return;
						}
					}
				}
			}
			else
			{
				// Types are visited in the filter's order, and a type listed twice is visited
				// twice.
				for(int i = 0, count = filter.Length; i < count; i ++)
				{
					StageUnitMetadataType filterType = filter[i];
					List<StageUnitMetadata> list = GetList(filterType);
					foreach(var value in list)
					{
						bool ret = visitor(value);
						if(!ret)
							return;
					}
				}
			}
		}

		/// <summary>
		/// Returns the field itself, so adding to or removing from the result changes this
		/// template; null for any enum value without a case here.
		/// </summary>
		public List<StageUnitMetadata> GetList(StageUnitMetadataType type)
		{
			List<StageUnitMetadata> list = null;
			switch(type)
			{
			case StageUnitMetadataType.NormalMonster:
                list = normalMonsterDatas;
				break;
            case StageUnitMetadataType.MonsterBirthPoint:
                list = monsterBornPointDatas;
				break;
			case StageUnitMetadataType.RareMonsterBirthPoint:
				list = rareMonsterBornPointDatas;
				break;
			case StageUnitMetadataType.PalletUnit:
				list = palletUnitDatas;
				break;
			case StageUnitMetadataType.Door:
				list = doors;
				break;
			case StageUnitMetadataType.Gadget:
				list = gadgets;
				break;
			case StageUnitMetadataType.AreaUnit:
				list = areaUnits;
				break;
			case StageUnitMetadataType.WaypointUnit:
				list = waypoints;
				break;
			case StageUnitMetadataType.WormholeUnit:
                list = wormholeUnits;
				break;
            case StageUnitMetadataType.CameraAreaUnit:
                list = cameraAreaUnits;
                break;
            case StageUnitMetadataType.FishPondUnit:
                list = fishPondUnits;
                break;
            case StageUnitMetadataType.GuidePointUnit:
                list = guidePoints;
                break;
            case StageUnitMetadataType.EncounterUnit:
                list = encounterUnits;
                break;
            }
            return list;
        }
		
		/// <summary>
		/// Returns one more than the highest id of the type, never below 2. NormalMonster and
		/// MonsterBirthPoint share one sequence because each starts from the other's maximum:
		/// monsters with ids 3 and 7 and birth points with 5 and 10 give 11 for either type. With
		/// empty lists the result is 2.
		/// </summary>
		public int GetNextUnitTemplateID(StageUnitMetadataType stageUnitMetadataType)
		{
			int tmpMax = 1;
			//特殊处理,因为策划工具设计的原因
			if(stageUnitMetadataType == StageUnitMetadataType.NormalMonster)
				tmpMax = _GetMax(StageUnitMetadataType.MonsterBirthPoint, 1);
            else if(stageUnitMetadataType == StageUnitMetadataType.MonsterBirthPoint)
				tmpMax = _GetMax(StageUnitMetadataType.NormalMonster, 1);

            int ret = _GetMax(stageUnitMetadataType, tmpMax) + 1;
			// The rare monster instance id is never handed out: a maximum of 998 gives 1000
			// instead of 999.
			if(ret == RareMonsterInstanceID)
				ret ++;
			return ret;
		}

        /// <summary>
        /// Returns the larger of the given floor and the highest id in the list; the lambda raises
        /// the captured parameter itself. A null list returns the floor unchanged.
        /// </summary>
        private int _GetMax(StageUnitMetadataType stageUnitMetadataType, int max)
		{
			List<StageUnitMetadata> list = GetList(stageUnitMetadataType);
			if(list == null)
				return max;
			
			list.ForEach(delegate(StageUnitMetadata sut) {
				if (sut.id > max)
					max = sut.id;
			});
			return max;
		}
	}

	/// <summary>
	/// 怪物冲入时的参数,暂无内容
	/// </summary>
	public sealed class StageUnitCreatedEventValue : EditableEventValueBase, ILoadable
	{
		/// <summary>
		/// Holds no data, so it consumes no bytes from the reader.
		/// </summary>
		public override void Load(Unique.IO.IOctetsReader reader)
		{
		}

		public override ushort GetMetadataType()
		{
			return 10685;
		}

		public override void OnPreRecycle()
		{
			
		}
		
		/// <summary>
		/// With no fields to compare, any value passed in counts as equal here.
		/// </summary>
		protected override bool _EqualsImpl(EditableEventValueBase expect)
		{
			return true;
		}
		
		public override int eventType
		{
			get
			{
				// Fixed event kind for this class; the destroy value below returns 4.
				return 3;
			}
		}
	}

	//怪物死亡参数
	public sealed class StageUnitDestroyEventValue : EditableEventValueBase, ILoadable
	{
		/// <summary>
		/// Holds no data, so it consumes no bytes from the reader.
		/// </summary>
		public override void Load(Unique.IO.IOctetsReader reader)
		{
		}

		public override ushort GetMetadataType()
		{
			return 10686;
		}

		public override void OnPreRecycle()
		{
			
		}
		
		protected override bool _EqualsImpl(EditableEventValueBase expect)
		{
			// With no fields to compare, any value passed in counts as equal here.
			return true;
		}
		
		public override int eventType
		{
			get
			{
				// Fixed event kind for this class; the created value above returns 3.
				return 4;
			}
		}
	}

}
