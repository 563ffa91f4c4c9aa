/*
 * Defines the event argument classes the client raises for gameplay changes: monster and boss
 * deaths, HP changes, skill casts, loot pickup, pet and team-pet state, stage progress, counters,
 * screen picks and fishing results. Each class passes its own integer type code to GameEventArgs,
 * and no two classes here share one. Most are built with new and carry values set in the
 * constructor. The pet spawn and active, monster spawn and death, HP change, skill cast and loot
 * pickup events are pooled instead. For those, a private constructor forces callers through a
 * static Create, which takes an instance from the class's static pool and sets its properties, and
 * Dispose returns it to that same pool.
 */
using UnityEngine;
using Unique;
using Client;
using System.Collections.Generic;
using Client.StageUnits;
using Client.Stages;
using Metadata;
using Unique.Loot;
using Unique.Skill;
using Lua;
using System;

namespace Client.GameEvent
{
	//游戏内功能设置变化
	public sealed class GameMiscSettingChangedEvent : GameEventArgs
    {
        /// <summary>
        /// Both values are readonly, so every receiver sees exactly the setting and on/off value
        /// the constructor received.
        /// </summary>
        public readonly UserConfig.UserConfigs.GameMiscSettingsType SettingType;
        public readonly bool NewValue;
		public GameMiscSettingChangedEvent(UserConfig.UserConfigs.GameMiscSettingsType settingType, bool newValue)
			: base(40)
		{
            SettingType = settingType;
            NewValue = newValue;
		}
    }

    //第一次通过一个副本事件
    public sealed class FirstCompleteStageEvent : GameEventArgs
    {
        /// <summary>
        /// Stage ID and difficulty are fixed here; the private setters keep receivers from changing
        /// them.
        /// </summary>
        public FirstCompleteStageEvent(Int32 stageID, LevelDifficulty difficulty)
            : base(1)
        {
            StageID = stageID;
            Difficulty = difficulty;
        }

        public Int32 StageID { get; private set; }

        public LevelDifficulty Difficulty { get; private set; }
    }


    //Player怪物生成消息
    public sealed class PlayerSpawnedEvent : GameEventArgs
    {
        /// <summary>
        /// spawned defaults to true, so callers announcing a spawn can omit it; passing false
        /// reuses the same type code for the non-spawned case.
        /// </summary>
        public PlayerSpawnedEvent(PlayerUnit player, bool spawned = true)
            : base(37)
        {
            this.player = player;
            Spawned = spawned;
        }

        public PlayerUnit player { get; private set; }
        public bool Spawned { get; private set; }
    }

    //怪物type发生改变
    public sealed class MonsterTypeChangedEvent : GameEventArgs
    {
        public ObjectData monster;
        public MonsterType oldType;
        public MonsterType newType;

        /// <summary>
        /// Carries both the previous and the new type, so a receiver can compare them without
        /// having recorded the monster's earlier state.
        /// </summary>
        public MonsterTypeChangedEvent(ObjectData monster, MonsterType oldType, MonsterType newType)
          : base(39)
        {
            this.monster = monster;
            this.oldType = oldType;
            this.newType = newType;
        }
    }

    //宠物生成消息
    public sealed class PetSpawnEvent : GameEventArgs, System.IDisposable, Unique.IPoolItem
    {
        // 对象池
        private static Unique.Pool<PetSpawnEvent> _pool = new Unique.Pool<PetSpawnEvent>(() => new PetSpawnEvent(), 8, false);

        // 构造对象
        PetSpawnEvent() : base(16) { }

        // 创建对象
        public static PetSpawnEvent Create(PetUnit pet, bool spawn)
        {
            // The pool Spawn draws from is the same static pool that Dispose recycles into, and
            // OnPreRecycle clears nothing, so Create must assign every property; a property added
            // later but not set here would keep the value from an earlier event.
            var eventArg = _pool.Spawn();
            eventArg.Pet = pet;
            eventArg.Spawned = spawn;
            return eventArg;
        }

        // 回收前清除数据
        public void OnPreRecycle()
        {
            // 不用清除数据
        }

        // 销毁并回收对象
        public void Dispose()
        {
            // After this call the receiver must stop reading Pet and Spawned, because a later
            // Create can take this same instance and reassign them.
            _pool.Recycle(this);
        }

        // 宿主宠物
        public PetUnit Pet { get; private set; }

        // 生成效果
        public bool Spawned { get; private set; }
    }

    //宠物激活消息
    public sealed class PetActiveEvent : GameEventArgs, System.IDisposable, Unique.IPoolItem
    {
        // 对象池
        private static Unique.Pool<PetActiveEvent> _pool = new Unique.Pool<PetActiveEvent>(() => new PetActiveEvent(), 8, false);

        // 构造对象
        PetActiveEvent() : base(17) { }

        // 创建对象
        public static PetActiveEvent Create(PetUnit pet, bool active)
        {
            // Both properties are reassigned because the pooled instance is not cleared on
            // recycle.
            var eventArg = _pool.Spawn();
            eventArg.Pet = pet;
            eventArg.Active = active;
            return eventArg;
        }

        // 回收前清除数据
        public void OnPreRecycle()
        {
            // 不用清除数据
        }

        // 销毁并回收对象
        public void Dispose()
        {
            // Returns the instance to the static pool that Create draws from.
            _pool.Recycle(this);
        }

        // 宿主宠物
        public PetUnit Pet { get; private set; }

        // 是否激活
        public bool Active { get; private set; }
    }

    //怪物生成消息
    public sealed class MonsterSpawnEvent : GameEventArgs, System.IDisposable, Unique.IPoolItem
    {
        // 替身对象池
        private static Unique.Pool<MonsterSpawnEvent> _pool = new Unique.Pool<MonsterSpawnEvent>(() => new MonsterSpawnEvent(), 8, false);

        // 构造对象
        MonsterSpawnEvent() : base(2) { }

        // 创建对象
        public static MonsterSpawnEvent Create(Monster monster, bool spawned)
        {
            // Monster is held by reference here, unlike MonsterDeadEvent, which copies plain IDs.
            var eventArg = _pool.Spawn();
            eventArg.Monster = monster;
            eventArg.Spawned = spawned;
            return eventArg;
        }

        // 回收前清除数据
        public void OnPreRecycle()
        {
            // 不用清除数据
        }

        // 销毁并回收对象
        public void Dispose()
        {
            // Returns the instance to the static pool; Monster keeps its reference until the next
            // Create overwrites it.
            _pool.Recycle(this);
        }

        // 宿主怪物
        public Monster Monster { get; private set; }

        // 生成效果
        public bool Spawned { get; private set; }
        /// <summary>
        /// Appends the monster ID and the NPC template ID directly after the base text, reading the
        /// template through the monster's client character cast to Character.NPC.
        /// </summary>
        public override string ToString()
        {
 	         var npc = Monster.ClientCharacter as Character.NPC;
             return base.ToString()+ string.Format("MonsterID={0}, NPCTemplateID={1}", Monster.ID, npc.TemplateData.id);
        }
    }

    //怪物死亡消息
    public sealed class MonsterDeadEvent : GameEventArgs, System.IDisposable, Unique.IPoolItem
    {
        // 替身对象池
        private static Unique.Pool<MonsterDeadEvent> _pool = new Unique.Pool<MonsterDeadEvent>(() => new MonsterDeadEvent(), 8, false);

        // 构造对象
        MonsterDeadEvent() : base(3) { }

        // 创建对象
        public static MonsterDeadEvent Create(int characterID, int monsterID, int npcTemplateID, int lastAttackerID)
        {
            // All four IDs are plain integers copied in, so this event holds no reference to the
            // dead monster's object.
            var eventArg = _pool.Spawn();
            eventArg.CharacterID = characterID;
            eventArg.MonsterID = monsterID;
            eventArg.NPCTemplateID = npcTemplateID;
            eventArg.LastAttackerID = lastAttackerID;
            return eventArg;
        }

        // 回收前清除数据
        public void OnPreRecycle()
        {
            // 不用清除数据
        }

        // 销毁并回收对象
        public void Dispose()
        {
            // Returns the instance to the static pool; the IDs stay set until the next Create
            // overwrites all four.
            _pool.Recycle(this);
        }

        // 宿主怪物的ClientCharacterID
        public Int32 CharacterID { get; private set; }

        // 宿主怪物的ID
        public Int32 MonsterID { get; private set; }

        // 死亡的怪物的模版ID
        public Int32 NPCTemplateID { get; private set; }

        // 最后攻击者ID
        public Int32 LastAttackerID { get; private set; }

        /// <summary>
        /// Appends the monster and template IDs directly after the base "[type] event" text.
        /// </summary>
        public override string ToString()
        {
            return base.ToString() + string.Format("MonsterID={0}, NPCTemplateID={1}", MonsterID, NPCTemplateID);
        }

    }

    /// <summary>
    /// Not pooled: a new instance is made per change, with Completed fixed by the readonly field.
    /// </summary>
    public class GameStageStateChangedEvent : GameEventArgs
    {
        public readonly bool Completed;
        public GameStageStateChangedEvent(bool completed)
            : base(41)
        {
            this.Completed = completed;
        }
    }

	//Boss死亡消息
	public sealed class BossDeadEvent : GameEventArgs
	{
		/// <summary>
		/// Carries the same ID pair as MonsterDeadEvent but uses its own type code and is built
		/// with new rather than taken from a pool.
		/// </summary>
		public BossDeadEvent(int monsterID, int npcTemplateID)
			: base(4)
		{
			MonsterID = monsterID;
			NPCTemplateID = npcTemplateID;
		}

		// 宿主怪物的ID
		public Int32 MonsterID { get; private set; }

		// 死亡的怪物的模版ID
		public Int32 NPCTemplateID { get; private set; }

        public override string ToString()
        {
            return base.ToString() + string.Format("MonsterID={0}, NPCTemplateID={1}", MonsterID, NPCTemplateID);
        }
	}

    //稀有怪死亡消息
    public sealed class RareMonsterDeadEvent : GameEventArgs
    {
        /// <summary>
        /// Same shape as BossDeadEvent, but with a separate type code so receivers can tell the two
        /// deaths apart.
        /// </summary>
        public RareMonsterDeadEvent(int monsterID, int npcTemplateID)
            : base(14)
        {
            MonsterID = monsterID;
            NPCTemplateID = npcTemplateID;
        }

        // 宿主怪物的ID
        public Int32 MonsterID { get; private set; }

        // 死亡的怪物的模版ID
        public Int32 NPCTemplateID { get; private set; }

        public override string ToString()
        {
            return base.ToString() + string.Format("MonsterID={0}, NPCTemplateID={1}", MonsterID, NPCTemplateID);
        }
    }
    //交互消息
    public  sealed class OnInteractEvent : GameEventArgs
    {
        public OnInteractEvent(ObjectData objectData, bool byHost)
            : base(35)
        {
            this.InteractiveObject = objectData;
            this.ByHost = byHost;
			// Starts false on every new instance, so one interaction's handled state never carries
			// over to another.
			this.EventHandled = false;
        }
		
		// 交互的对象
        public ObjectData InteractiveObject { get; private set; }
		
		// 该交互是否是由宿主玩家触发的
        public bool ByHost { get; private set; }

        // 由服务器发送的交互消息，客户端会将其自动转化为OnInteractEvent用于指引交互，通过将此属性设置为Ｔｒｕｅ会告诉客户端此交互已经指引处理
        public bool EventHandled { get; set; }

        /// <summary>
        /// Formats the interacted object and the ByHost flag after the base text.
        /// </summary>
        public override string ToString()
        {
            return base.ToString() + string.Format("InteractionObject={0}, ByHost={1}", InteractiveObject.ToString(), ByHost.ToString());
        }
    }

	// HP发生变化事件
    public sealed class HpChangedEvent : GameEventArgs, IDisposable, IPoolItem
    {
        // 对象池
        static Pool<HpChangedEvent> _pool = new Pool<HpChangedEvent>(() => new HpChangedEvent(), 8, false);

        // 构造函数
        HpChangedEvent() : base(5)
        {
            // Only a default; both Create overloads overwrite it from
            // receiver.IsNativeInThisClient.
            IsReceiverNative = true;
        }

        // 创建
        public static HpChangedEvent Create(ref HPChangeInfo hpChange, Character.Character receiver, bool isDamage)
        {
            // HP-change path: there is no skill, so SkillID is -1 and Critical and Block are
            // forced false. Value and RealValue come from the change's Delta and RealDelta, and
            // IsDamage is whatever the caller passes.
            var eventArg = _pool.Spawn();
            eventArg.CasterID = hpChange.CasterID;
            eventArg.ReceiverID = hpChange.ReceiverID;
            eventArg.SkillID = -1;
            eventArg.Value = hpChange.Delta;
            eventArg.RealValue = hpChange.RealDelta;
            eventArg.Critical = false;
            eventArg.Block = false;
			eventArg.IsDamage = isDamage;
			// Computed once at creation against the host player's current camp, so a later change
			// of camp or invisibility does not alter an event already built.
			eventArg.IsReceiverEnemyAndSkillInvisible = EffectData.IsEnemy(Character.PlayerManager.Instance.GetHostPlayer().Camp, receiver.Camp)
				&& receiver.IsSkillInvisible;
			eventArg.IsReceiverNative = receiver.IsNativeInThisClient;
			// The display point sits 0.5 above the receiver's title height: a receiver at world
			// (2, 0, 5) with a title height of 1.8 gives Position (2, 2.3, 5).
			eventArg.Position = receiver.GetPosition(Space.World) + Vector3.up * (_GetOwnerHeight(receiver) + 0.5f);
            return eventArg;
        }

		// 创建
		public static HpChangedEvent Create(ref DamageInfo damage, float realValue, Character.Character receiver)
		{
			// Damage path: Value is the negated damage, so a damage of 120 gives a Value of -120.
			// RealValue is the settled amount the caller supplies, and IsDamage is always true.
			// SkillID, Critical and Block are copied from the DamageInfo.
			var eventArg = _pool.Spawn();
			eventArg.CasterID = damage.CasterID;
			eventArg.ReceiverID = damage.ReceiverID;
			eventArg.SkillID = damage.SkillID;
			eventArg.Value = -damage.Damage;
			eventArg.RealValue = realValue;
			eventArg.Critical = damage.Critical;
			eventArg.Block = damage.Block;
			eventArg.IsDamage = true;
			eventArg.IsReceiverEnemyAndSkillInvisible = EffectData.IsEnemy(Character.PlayerManager.Instance.GetHostPlayer().Camp, receiver.Camp)
				&& receiver.IsSkillInvisible;
			eventArg.IsReceiverNative = receiver.IsNativeInThisClient;
			eventArg.Position = receiver.GetPosition(Space.World) + Vector3.up * (_GetOwnerHeight(receiver) + 0.5f);
			return eventArg;
		}

        // 回收前清除数据
        public void OnPreRecycle()
        {
			// do nothing
        }

        // 释放
        public void Dispose()
        {
            // Returns the instance to the static pool; every property is overwritten by whichever
            // Create next takes it.
            _pool.Recycle(this);
        }

        /// <summary>
        /// Appends value, display position, caster and receiver IDs after the base text.
        /// </summary>
        public override string ToString()
        {
            return base.ToString() + string.Format("Value={0}, Position={1}, CasterID={2}, ReceiverID={3}", Value, Position, CasterID, ReceiverID);
        }

		// 获取头顶文字高度
		static float _GetOwnerHeight(Character.Character owner)
		{
			// Starts from the physics height and replaces it only when the matching source has
			// data: an NPC with a template, a Player whose info is non-null, or a Pet with both
			// pet info and a resource template. In every other case the physics height is
			// returned.
			float titleHeight = owner.PhysicsHeight;
			// An NPC uses its template's title height; the skill editor's test NPCs have no template.
			if (owner is Character.NPC && (owner as Character.NPC).TemplateData != null)
				titleHeight = (owner as Character.NPC).TemplateData.attribute.TitleHeight;
			else if (owner is Character.Player)
			{
				var playerInfo = (owner as Character.Player).GetPlayerInfo();
				if (playerInfo != null)
					titleHeight = playerInfo.TitleHeight;
			}
            else if (owner is Character.Pet)
            {
                var optPetInfo = (owner as Character.Pet).singlePetInfo;
                if (optPetInfo != null && optPetInfo.resourceTemplate != null)
                    titleHeight = optPetInfo.resourceTemplate.title_height;
            }
			return titleHeight;
		}

		// 攻击者ID
        public Int32 CasterID { get; private set; }

        // 接受者ID
        public Int32 ReceiverID { get; private set; }

		// 技能ID
		public Int32 SkillID { get; private set; }

		// 实际改变的HP
        public float Value { get; private set; }

        // 结算后的改变数值
        public float RealValue { get; private set; }

        // 是否致命一击
        public bool Critical { get; private set; }

        // 是否格挡
        public bool Block { get; private set; }

        // 显示的3D坐标
        public Vector3 Position { get; private set; }
        
		// 是否伤害
		public bool IsDamage { get; private set; }
		
        // 是否为客户端控制的单位
        public bool IsReceiverNative { get; private set; }

        // 是否玩家自己
        public bool IsReceiverHostPlayer
        {
            // Unlike the stored flags, this and the following receiver and caster checks query the
            // managers each time they are read, so they reflect the state at read time rather than
            // at Create.
            get { return Character.PlayerManager.Instance.GetHostPlayer().ID == ReceiverID; }
        }

        // 是否是玩家自己的宠物
        public bool IsReceiverHostPet
        {
            // Asks the pet manager whether the receiver is the host's pet, using the ReceiverID
            // stored at Create.
            get { return Character.PetManager.Instance.IsHostPet(ReceiverID); }
        }

        // 是否是宠物
        public bool IsReceiverPet
        {
            // Differs from IsReceiverHostPet by calling HasPet instead of IsHostPet on the same
            // receiver ID.
            get { return Character.PetManager.Instance.HasPet(ReceiverID); }
        }

        // 是否玩家自己
        public bool IsCasterHostPlayer
        {
            // Compares against the caster ID, where IsReceiverHostPlayer uses the receiver ID.
            get { return Character.PlayerManager.Instance.GetHostPlayer().ID == CasterID; }
        }

        // 接受者是否为敌方且技能隐身
        public bool IsReceiverEnemyAndSkillInvisible { get; private set; }

        // 是否宠物造成的伤害
	    public bool IsDamagedByPet
	    {
		    get
		    {
				// Checks the caster, not the receiver, so it describes who caused the change.
				return Client.Character.PetManager.Instance.IsPet(CasterID);
		    }
	    }
    }

    // 玩家濒死事件
    public class PlayerDyingEvent : GameEventArgs
    {
        public PlayerDyingEvent(long roleID)
            : base(6)
        {
            // RoleID is a 64-bit role ID, unlike the 32-bit character IDs the HP and monster
            // events carry.
            RoleID = roleID;
        }

        // 玩家角色ID
        public Int64 RoleID { get; private set; }
    }

    // 玩家复活事件
    public class PlayerReviveEvent : GameEventArgs
    {
        public PlayerReviveEvent(long roleID)
            : base(7)
        {
            // Uses the same 64-bit role ID as PlayerDyingEvent, so receivers can pair a revive
            // with an earlier dying event.
            RoleID = roleID;
        }

        // 玩家角色ID
        public Int64 RoleID { get; private set; }
    }

    // 施放技能事件
    public class CastSkillEvent : GameEventArgs, IDisposable, IPoolItem
    {
        // 对象池
        static Pool<CastSkillEvent> _pool = new Pool<CastSkillEvent>(() => new CastSkillEvent(), 8, false);

        // 构造函数
        CastSkillEvent() : base(8) { }

        // 创建
        public static CastSkillEvent Create(int skill)
        {
            // Only the skill ID is carried, so reassigning it is all a reused instance needs.
            var eventArg = _pool.Spawn();
            eventArg.SkillID = skill;
            return eventArg;
        }

        // 回收前清除数据
        public void OnPreRecycle()
        {
            // 不用担心，没有数据
        }

        // 释放
        public void Dispose()
        {
            // Returns the instance to the static pool that Create draws from.
            _pool.Recycle(this);
        }

        // 技能ID
        public Int32 SkillID { get; private set; }
    }

    // 拾取事件
    public class PickupLootEvent : GameEventArgs, IDisposable, IPoolItem
    {
        // 对象池
        protected static Pool<PickupLootEvent> _pool = new Pool<PickupLootEvent>(() => new PickupLootEvent(), 8, false);

        // 构造函数
        PickupLootEvent() : base(9) { }

        // 创建
        public static PickupLootEvent Create(DroppedItem droppedItem)
        {
            // Sets the dropped item on an instance taken from the pool; OnPreRecycle nulls it
            // again when the event is returned.
            var eventArg = _pool.Spawn();
            eventArg.DroppedItem = droppedItem;
            return eventArg;
        }

        // 回收前清除数据
        public void OnPreRecycle()
        {
            // Clearing the reference stops the idle pooled event from pointing at a dropped item
            // after handling.
            DroppedItem = null;
        }

        // 释放
        public void Dispose()
        {
            _pool.RecycleItem(this);
        }

        // 拾取的物品
        public DroppedItem DroppedItem { get; private set; }
    }

    // 玩家升级事件
    public class HostPlayerChangeLevelEvent : GameEventArgs
    {
        /// <summary>
        /// Level is the value the caller passes with the host player's level change.
        /// </summary>
        public HostPlayerChangeLevelEvent(int level)
            : base(10)
        {
            Level = level;
        }

        // 玩家等级
        public Int32 Level { get; private set; }
    }

    // 玩家改变装备事件
    public class HostPlayerChangeEquipmentEvent : GameEventArgs
    {
        /// <summary>
        /// Carries no data, so receivers that need the new equipment must read it from elsewhere.
        /// </summary>
        public HostPlayerChangeEquipmentEvent()
            : base(11)
        {

        }
    }

    // 升级技能事件
    public class UpgradeSkillCoreEvent : GameEventArgs
    {
        public UpgradeSkillCoreEvent(int id, int level)
            : base(12)
        {
            // ID and Level are both set here and cannot be changed afterward because their setters
            // are private.
            ID = id;
            Level = level;
        }

        // 升级的技能ID
        public Int32 ID { get; private set; }

        public Int32 Level { get; private set; }
    }

    // 获得时钟齿轮事件
    public class ObtainClockGearEvent : GameEventArgs
    {
        public ObtainClockGearEvent(int stage)
            : base(13)
        {
            // Stage is stored as given; no range is checked here.
            Stage = stage;
        }

        // 阶段
        public Int32 Stage { get; private set; }
    }

	//关卡通关事件
    public class StageCompletedChangedEvent : GameEventArgs
    {
        /// <summary>
        /// Public and not readonly, unlike most fields here, so it stays writable after
        /// construction.
        /// </summary>
        public Int32 StageID;

        public StageCompletedChangedEvent(int stageId)
            : base(24)
        {
            StageID = stageId;
        }
    }

	// 副本剩余怪物更新
    public class StageRemainMonsterCountChangedEvent : GameEventArgs
    {
        public readonly Int32 RemainCount;

		public readonly Int32 TotalCount;

		public String RemainMonsterName = "";

        public StageRemainMonsterCountChangedEvent(int remainCount, string remainMonsterName, int total)
            : base(33)
        {
            // RemainMonsterName defaults to an empty string, but this constructor always
            // overwrites it with the argument, so passing null leaves it null.
            RemainCount = remainCount;
			TotalCount = total;
			RemainMonsterName = remainMonsterName;
        }
    }

    // 结算视觉效果结束事件，与结算面板动画开始时机一致
	public class BattleResultCameraEffectFinishedEvent : GameEventArgs
    { 
        public readonly bool StageFailed;
        public readonly Int32 Countdown;

        public BattleResultCameraEffectFinishedEvent(bool stageFailed, Int32 countdown)
            : base(23)
        {
            // Whether the stage failed and the countdown value are fixed for the life of the
            // event.
            StageFailed = stageFailed;
            Countdown = countdown;
        }
    }
	
	// 计数器（人数、怪物数量）改变事件
	public class NamedCounterChangedEvent : GameEventArgs
	{
		// 所属计数器名字
		public readonly String CounterName;

		// 怪物数量之前
		public readonly Int32 OldCount;

		// 怪物数量后
		public readonly Int32 NewCount;

		/// <summary>
		/// Records the named counter's value before and after the change, so receivers get both the
		/// delta and the new total.
		/// </summary>
		public NamedCounterChangedEvent(String name, Int32 oldCount, Int32 newCount)
		    : base(32)
        {
			CounterName = String.Empty;

			CounterName = name;
			OldCount = oldCount;
			NewCount = newCount;
        }
	}
	//当屏幕上的某个单位被点击
	public class PickObjectOnScreenEvent : GameEventArgs
	{
		public readonly Int32 GameObjectInstanceID;

		public PickObjectOnScreenEvent(Int32 instanceID)
			: base(36)
		{
			this.GameObjectInstanceID = -1;
			this.GameObjectInstanceID = instanceID;
		}
	}
	//当创建一个关卡单位的时候显示该消息
	public class CreatBattleStageUnitEvent : GameEventArgs
	{
		public readonly StageUnits.BattleStageUnit stageUnit;
		/// <summary>
		/// Holds the created stage unit by reference in a readonly field.
		/// </summary>
		public CreatBattleStageUnitEvent(StageUnits.BattleStageUnit unit)
			: base(42)
		{
			this.stageUnit = unit;
		}
	}

	//击杀slife的怪时，显示该消息
	public class KillMonsterEvent : GameEventArgs
	{
		public readonly Int32 changeVal;
		/// <summary>
		/// changeVal is stored as given, with no sign or range check.
		/// </summary>
		public KillMonsterEvent(int changeVal)
			: base(44)
		{
			this.changeVal = changeVal;
		}
	}


    /// <summary>
    /// Position and buff ID have public setters, so they stay writable after construction.
    /// </summary>
    public class TeamPetBuffChangeEvent : GameEventArgs
    {
        public TeamPetBuffChangeEvent(int pos, int buffId)
            : base(46)
        {
            BuffPos = pos;
            BuffId = buffId;
        }
        /// <summary>
        /// 改变的buff
        /// </summary>
        public Int32 BuffId { get; set; }

        public Int32 BuffPos
        {
            get;
            set;
        }

    }

    //队友队伍有变化
    public class TeammateBuffPetChangedEvent : GameEventArgs
    {
        /// <summary>
        /// Identifies the teammate by 64-bit role ID together with the second integer ID, and
        /// carries the buff that changed.
        /// </summary>
        public TeammateBuffPetChangedEvent(long rid, int gsid, int buffId)
           : base(47)
        {
            ChangeRid = rid;
            ChangeGSid = gsid;
            BuffId = buffId;
        }

        /// <summary>
        /// 改变的角色ID
        /// </summary>
        public long ChangeRid {get; set;}

        public Int32 ChangeGSid { get; set; }

        /// <summary>
        /// 改变宠物获得的buff
        /// </summary>
        public int BuffId { get; set; }
    }

    //队友的UI发生变化
    public class TeamatePetTeamChangeEvent : GameEventArgs
    {
        /// <summary>
        /// Holds the teammate's player unit by reference; the setter is public.
        /// </summary>
        public TeamatePetTeamChangeEvent(PlayerUnit pUnit)
            : base(48)
        {
            PUnit = pUnit;
        }

        public PlayerUnit PUnit { get; set; }
    }
    public class TeamPetFireBuffEvent : GameEventArgs
    {
        /// <summary>
        /// IsFire selects between the two actions described on its property, with the same position
        /// and skill fields used for both.
        /// </summary>
        public TeamPetFireBuffEvent(bool isFire, int buffPos, int skillId)
            : base(49)
        {
            IsFire = isFire;
            BuffPos = buffPos;
            SkillId = skillId;
        }

        /// <summary>
        /// 改变宠物获得的技能
        /// </summary>
        public int SkillId { get; set; }


        /// <summary>
        /// 改变的宠物位置
        /// </summary>
        public Int32 BuffPos { get; set; }


        /// <summary>
        /// true表示飞花火buff，false表示收回buff
        /// </summary>
        public Boolean IsFire { get; set; }
    }

	/// <summary>
	/// 怪物死亡之后发出的消息
	/// </summary>
	public class AfterMonsterDeadEvent : GameEventArgs
	{
		/// <summary>
		/// Carries no data; only its type code distinguishes it.
		/// </summary>
		public AfterMonsterDeadEvent()
			: base(45)
		{
		}
	}

    /// <summary>
    /// 副本的阶段发生变化的时候
    /// </summary>
    public class LevelPhaseChangedEvent : GameEventArgs
    {
        /// <summary>
        /// Keeps both the previous and the current phase so receivers can react to a specific
        /// transition.
        /// </summary>
        public LevelPhaseChangedEvent(int last, int now)
            : base(50)
        {
            Last = last;
            Now = now;
        }

        // 活动上一次的阶段
        public Int32 Last { get; private set; }
        // 活动现在阶段
        public Int32 Now { get; private set; }
    }
    /// <summary>
    /// expedition：初始化时发送小时数，
    /// </summary>
    public class HourChangedEvent : GameEventArgs
    {
        /// <summary>
        /// Hour is stored as given, with no range check.
        /// </summary>
        public HourChangedEvent(int hour)
            : base(51)
        {
            Hour = hour;
        }
        public Int32 Hour { get; private set; }
    }

    public class CastPetCombineSkillEvent : GameEventArgs
    {
       public long roleID;
       public int  gsID;


       /// <summary>
       /// Public mutable fields carry the role ID and the second integer ID of the combine-skill
       /// cast.
       /// </summary>
       public CastPetCombineSkillEvent(long roleID, int gsID)
           : base(20)
       {
           this.roleID = roleID;
           this.gsID = gsID;
       }
    }

    public class PetLiveOrDieEventArgs : GameEventArgs
    {
        public int playerCharacterId;
        public int petCharacterId;
        public LiveOrDie liveOrDie;

        /// <summary>
        /// Pairs the owning player's character ID with the pet's character ID and a live-or-die
        /// state.
        /// </summary>
        public PetLiveOrDieEventArgs(int playerCharacterId, int petCharacterId, LiveOrDie liveOrDie) : base(19)
        {
            this.playerCharacterId = playerCharacterId;
            this.petCharacterId = petCharacterId;
            this.liveOrDie = liveOrDie;
        }

        /// <summary>
        /// Unlike the other overrides, this one skips base.ToString(), so the text lacks the class
        /// name and event type.
        /// </summary>
        public override string ToString()
        {
            return string.Format("playerCharacterId={0},petCharacterId={1},liveOrDie={2}", 
                playerCharacterId.ToString(), petCharacterId.ToString(),liveOrDie.ToString());
        }
    }

    public class PetSwitchResultEventArgs : GameEventArgs
    {
        public int playerCharacterId;
        public int teamId;
        public int petOrder;
        public PetSwitchWay petSwitchWay;
        public PetSwitchResult result;

        /// <summary>
        /// Bundles the switch request (player, team, order, way) with its result in public fields.
        /// </summary>
        public PetSwitchResultEventArgs(int playerCharacterId, int teamId, int petOrder, PetSwitchWay way, PetSwitchResult result) : base(18)
        {
            this.playerCharacterId = playerCharacterId;
            this.teamId = teamId;
            this.petOrder = petOrder;
            this.petSwitchWay = way;
            this.result = result;
        }
        /// <summary>
        /// Like PetLiveOrDieEventArgs, this formats only its own fields, without the base prefix.
        /// </summary>
        public override string ToString()
        {
            return string.Format("playerCharacterId = {0},teamId={1},petOrder={2},petSwitchWay={3},result={4}", 
                playerCharacterId.ToString(),teamId.ToString(),petOrder.ToString(),
                petSwitchWay.ToString(),result.ToString());
        }
    }

    public class MyFollowPetsAllDieEventArgs : GameEventArgs
    {
        public int playerCharacterId;

        /// <summary>
        /// Carries only the player character ID whose follow pets all died.
        /// </summary>
        public MyFollowPetsAllDieEventArgs(int playerCharacterId) : base(21)
        {
            this.playerCharacterId = playerCharacterId;
        }

        public override string ToString()
        {
            return string.Format("playerCharacterId = {0}",playerCharacterId.ToString());
        }
    }

    public class MyFollowPetsAllReviveEventArgs : GameEventArgs
    {
        public int playerCharacterId;

        /// <summary>
        /// Counterpart of MyFollowPetsAllDieEventArgs with its own type code and the same single
        /// field.
        /// </summary>
        public MyFollowPetsAllReviveEventArgs(int playerCharacterId) : base(22)
        {
            this.playerCharacterId = playerCharacterId;
        }

        public override string ToString()
        {
            return string.Format("playerCharacterId = {0}", playerCharacterId.ToString());
        }
    }

	/// <summary>
	/// 钓鱼完成一次事件
	/// </summary>
	[Wrappable]
	public class OnFishCompleteOnceEvent : GameEventArgs
	{
		internal readonly bool success;
		internal readonly List<LanraRel.Bean.DropItemInfo> lootItems;
		public OnFishCompleteOnceEvent(bool success)
			: base(34)
		{ 
			// Each event gets its own empty list, which AddLootItems fills after construction.
			this.lootItems = new List<LanraRel.Bean.DropItemInfo>();
			this.success = success; 
		}

		/// <summary>
		/// Appends a new entry on each call without merging, so adding item 1001 twice with counts
		/// 2 and 3 gives two entries rather than one with 5.
		/// </summary>
		public void AddLootItems(int itemId, int itemNum)
		{
			var temp = new LanraRel.Bean.DropItemInfo();
			temp.itemId = itemId;
			temp.itemNum = itemNum;
			this.lootItems.Add(temp);
		}
	}
}
