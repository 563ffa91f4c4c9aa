/*
 * Defines battle FSM events, each giving the base Event a BattleEventType cast to int as its type.
 * The Lua-wrappable subclasses carry read-only payloads for stage state, the completion animation
 * and stage exit. The monster-death and HP-change events are pooled: Create takes an instance from
 * a static per-class pool and fills it, and Dispose hands it back to that pool.
 */
using Unique.FSM;
using Unique;
using System;
using Unique.Loot;

namespace Client.BattleFSM
{
    public class BattleFSMEvent : Event
    {
        /// <summary>
        /// Takes the event type as a raw int; every subclass here passes a BattleEventType value
        /// cast to int.
        /// </summary>
        public BattleFSMEvent(int type) : base(type)
        {

        }
    }

    //lua调用通知(带bool参数)
    [Lua.WrappableAttribute]
	public class LuaStageStateChangedEvent : BattleFSMEvent
	{
		public readonly bool IsCompleted;
		public LuaStageStateChangedEvent( bool completed ) : base( (int)BattleEventType.stageStateChanged )
		{
			IsCompleted = completed;
		}
	}

	//lua调用通知（无参数）
	[Lua.WrappableAttribute]
	public class LuaStagePlayCompleteAnimEvent : BattleFSMEvent
	{
		public LuaStagePlayCompleteAnimEvent() : base( (int)BattleEventType.playCompleteAnim )
		{
		}
	}

	//lua调用通知（判断是否是服务器错误导致关卡结束，否则是玩家死亡）
	[Lua.WrappableAttribute]
	public class LuaExitStageServerReEvent : BattleFSMEvent
	{
		public readonly bool IsServerError;
		public LuaExitStageServerReEvent( bool serverError ) : base( (int)BattleEventType.exitStageServerRe )
		{
			IsServerError = serverError;
		}
	}

	//怪物死亡通知(lua)
	[Lua.WrappableAttribute]
	public class LuaMonsterDeadEvent : BattleFSMEvent, IDisposable, IPoolItem
    {
        public int NPCTemplateID;
        public int LastAttackerID;

        /// <summary>
        /// Shared by all instances of this class; the factory lambda can reach the private
        /// constructor, so callers must go through Create.
        /// </summary>
        static private Pool<LuaMonsterDeadEvent> _pool = new Pool<LuaMonsterDeadEvent>( () => { return new LuaMonsterDeadEvent(); }, 8, false );
        private LuaMonsterDeadEvent() : base((int)BattleEventType.monsterDead) {}

        /// <summary>
        /// Sets every payload field, because OnPreRecycle resets nothing on an instance handed back
        /// through Dispose.
        /// </summary>
        static public LuaMonsterDeadEvent Create(int npcTemplate, int lastAttackerID)
        {
            LuaMonsterDeadEvent binder = _pool.Spawn();
            binder.NPCTemplateID = npcTemplate;
            binder.LastAttackerID = lastAttackerID;
            return binder;
        }

        public void OnPreRecycle(){}
		/// <summary>
		/// Returns this instance to the pool, so the caller must stop using it afterwards.
		/// </summary>
		public void Dispose(){ _pool.Recycle(this); }
    }

	//关卡战斗HP通知(用于计算伤害)
	[Lua.WrappableAttribute]
	public class LuaBattleHpChangedEvent : BattleFSMEvent, IDisposable, IPoolItem
	{
		public float damage; 
		public int casterID;
		public int receiverID;
		public float hpProgress;

		static private Pool<LuaBattleHpChangedEvent> _pool = new Pool<LuaBattleHpChangedEvent>( () => { return new LuaBattleHpChangedEvent(); }, 8, false );
		private LuaBattleHpChangedEvent() : base( (int)BattleEventType.hpChanged ) {}

		/// <summary>
		/// Same pooled pattern as LuaMonsterDeadEvent.Create: all four fields are overwritten on
		/// every call.
		/// </summary>
		static public LuaBattleHpChangedEvent Create( float damage, int caster, int receiver, float progress)
		{
			LuaBattleHpChangedEvent binder = _pool.Spawn();
			binder.damage = damage;
			binder.casterID = caster;
			binder.receiverID = receiver;
			binder.hpProgress = progress;
			return binder;
		}

        public void OnPreRecycle(){}
		public void Dispose(){ _pool.Recycle(this); }
	}
	//---------- lua调用通知结束
}
