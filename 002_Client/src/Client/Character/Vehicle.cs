/*
 * Vehicle is the abstract base for characters that carry passengers. LoadPassenger records each
 * passenger's offset from the vehicle, turns off their gravity and adds FixHeight resistance. Tick
 * then places each passenger at the vehicle position plus that offset before the base tick.
 * UnloadPassenger undoes this and calls OnPassengersUnloaded while the passenger list is still
 * filled, so the hook can reposition passengers, and only then clears the list. Subclasses supply
 * the enabled switch and the speeds that _RebuildCharacterData writes into character data.
 */
namespace Client.Character
{
    using System.Collections.Generic;
    using UnityEngine;

    public abstract class Vehicle : Character
    {
        /// <summary>
        /// offsetPosition is captured once at load, as passenger position minus vehicle position.
        /// </summary>
        public struct PassengerAttribute
        {
            public Character passenger;
            public Vector3 offsetPosition;
        }

        protected List<PassengerAttribute> staff;

        #region 属性

        /// 开关
        public abstract bool enabled
        {
            get;
            set;
        }

        /// 乘客绑定的位置
        protected abstract Vector3 bindPosition { get; }
        /// 移动速度
        protected abstract float baseMoveSpeed { get; }
        /// 移动速度
        protected abstract float moveSpeed { get; }

        #endregion

        public Vehicle()
        {
            staff = new List<PassengerAttribute>();

            // Vehicles start without gravity and with HitWithOthers turned off.
            PhysicsHasGravity = false;
            HitWithOthers = false;
        }

        public override void Destroy()
        {
            // Unloading first gives passengers their gravity back and clears their FixHeight
            // resistance before the vehicle is torn down.
            UnloadPassenger();

            base.Destroy();
        }

        #region 更新与设置

        public override void Tick(float deltaTime)
        {
            // Example: a passenger loaded at (11,0,5) while the vehicle stood at (10,0,5) has
            // offset (1,0,0), and is placed at (21,0,5) once the vehicle is at (20,0,5).
            for (var i = 0; i < staff.Count; ++i)
            {
                var attr = staff[i];
                attr.passenger.SetPosition(GetPosition() + attr.offsetPosition);
            }

            base.Tick(deltaTime);
        }

        protected override void _RebuildCharacterData()
        {
            // Template speeds are written before the base rebuild runs, so the base sees them.
            GetCharacterData().ModelMoveSpeed = baseMoveSpeed;
            GetCharacterData().RealMoveSpeed.Redefine(moveSpeed, 1, 0);

            base._RebuildCharacterData();
        }

        #endregion

        #region 乘客上下

        /// <summary>
        /// True as soon as any passenger is aboard, so a vehicle accepts one load at a time; full
        /// and empty are always opposites.
        /// </summary>
        protected bool full
        {
            get
            {
                return staff.Count > 0;
            }
        }

        protected bool empty
        {
            get
            {
                return staff.Count == 0;
            }
        }

        public bool LoadPassenger(List<Character> passengers)
        {
            // A second load while occupied is refused. An empty list still succeeds and still
            // calls OnPassengerLoaded.
            if (full)
            {
                return false;
            }

            var parentPosition = GetPosition();
            for (var i = 0; i < passengers.Count; ++i)
            {
                var pa = new PassengerAttribute {passenger = passengers[i], offsetPosition = passengers[i].GetPosition() - parentPosition};
                staff.Add(pa);

                passengers[i].PhysicsHasGravity = false;
                passengers[i].AddEffectResistance(CharacterEffectCheck.EEffectState.FixHeight);
            }

            // Hook runs after every passenger is added, so overrides see the full list.
            OnPassengerLoaded();

            return true;
        }

        /// 乘客已上船
        protected virtual void OnPassengerLoaded()
        {

        }

        public void UnloadPassenger()
        {
            for (var i = 0; (staff != null) && (i < staff.Count); ++i)
            {
                var attr = staff[i];

                attr.passenger.PhysicsHasGravity = true;

                // 解除特效值的阻碍
                staff[i].passenger.RemoveEffectResistance(CharacterEffectCheck.EEffectState.FixHeight);
            }

            // Called before Clear so the hook can still reach the passengers it repositions.
            OnPassengersUnloaded();

            staff.Clear();
        }

        protected virtual void OnPassengersUnloaded()
        {
            for (var i = 0; (staff != null) && (i < staff.Count); ++i)
            {
                var attr = staff[i];

                // Snaps each passenger's current position through NavUtility.FixHeight after
                // gravity has been restored.
                attr.passenger.SetPosition(Unique.Navigation.NavUtility.FixHeight(staff[i].passenger.GetPosition(), 0.5f, 2, true));
            }
        }

        protected virtual void SyncPassengersPosition()
        {
        }

        #endregion
    }
}
