/*
 * Pallet is a vehicle whose behaviour comes from a PalletTemplate. Assigning TemplateData rebuilds
 * its character data, and the bind position, move speeds and state list are all read from that
 * template. When passengers load, it starts a move effect if the template names one. Unloading
 * passengers, disabling the pallet or destroying it stops that effect.
 */
namespace Client.Character
{
    using UnityEngine;
    using Unique;

    public class Pallet : Vehicle
    {
        /// <summary>
        /// Shared zero-length array returned by states when the template has none, so callers can
        /// loop without a null check and without a new allocation each call.
        /// </summary>
        private static Metadata.PalletTemplate.PalletStateData[] EmptyStateArray = new Metadata.PalletTemplate.PalletStateData[0];

        private GFX _moveGfx;

        private Metadata.PalletTemplate _templateData;

        private bool _enabled;

        public override void Destroy()
        {
            // Disabling first releases the move effect before the base teardown unloads
            // passengers.
            enabled = false;

            base.Destroy();
        }

        /// 开关
        public override bool enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                // Reads the getter, which returns the value just stored, so the effect is released
                // on every set to false, even when already false.
                if (!enabled)
                {
                    ReleaseGfx(ref _moveGfx);
                }
            }
        }
        /// 数据
        public Metadata.PalletTemplate TemplateData
        {
            get { return _templateData; }
            set
            {
                _templateData = value;
                // Setting a new template calls RebuildCharacterData, so data derived from the
                // template is rebuilt against the new one.
                RebuildCharacterData(false);
            }
        }
        /// 乘客绑定的位置
        protected override Vector3 bindPosition { get { return _templateData.present.more.bindPosition; } }
        /// 移动速度
        protected override float baseMoveSpeed { get { return _templateData.attribute.baseMoveSpeed; } }
        /// 移动速度
        protected override float moveSpeed { get { return _templateData.attribute.moveSpeed; } }

        #region 乘客上下

        /// <summary>
        /// Left empty; passenger positions are already updated each frame in Vehicle.Tick.
        /// </summary>
        protected override void SyncPassengersPosition()
        {
        }

        // 对于多人的船 适用
        protected override void OnPassengerLoaded()
        {
            base.OnPassengerLoaded();

            // The effect starts only when the template names one; otherwise _moveGfx is not
            // touched.
            if (!string.IsNullOrEmpty(_templateData.present.more.moveGfxName))
            {
                var more = _templateData.present.more;
                // The handle is kept so that unloading, disabling or destroying can stop this
                // effect later.
                _moveGfx = PlayEffectGFX(more.moveGfxName, more.moveGfxLifeTime, more.moveGfxDisapperTime, more.moveGfxBone);
            }
        }

        // 对于多人的船 适用
        protected override void OnPassengersUnloaded()
        {
            base.OnPassengersUnloaded();

            // Stops the effect started on load; ReleaseGfx does nothing if none was started.
            ReleaseGfx(ref _moveGfx);
        }

        #endregion

        #region 驱动

        public override void Tick(float deltaTime)
        {
            base.Tick(deltaTime);
        }

        #endregion

        public void LoadModel()
        {
            LoadModel(_templateData.present.assetsBundle);
        }

        /// <summary>
        /// Never returns null: when the template has no states, it returns the shared empty array.
        /// </summary>
        public Metadata.PalletTemplate.PalletStateData[] states
        {
            get
            {
                if (_templateData.attribute.states != null)
                {
                    return _templateData.attribute.states;
                }
                else
                {
                    return EmptyStateArray;
                }
            }
        }

        /// <summary>
        /// Takes the field by ref so the caller's field is cleared; a second release of the same
        /// field does nothing.
        /// </summary>
        private void ReleaseGfx(ref GFX gfx)
        {
            if (gfx != null)
            {
                gfx.Stop();
                gfx = null;
            }
        }
    }
}
