/*
 * A player unit for an encounter partner that holds back its servitors until it is revived. The
 * _isRevive flag gates both BeRevive and the _SummonServitors override, so any summon call before
 * the first BeRevive is dropped, and BeRevive itself summons at most once.
 */
using Client.Character;
using UnityEngine;
using Unique;
using Unique.StageUnits;

namespace Client.StageUnits
{
    public class EncounterPlayerUnit : PlayerUnit
    {
        private bool _isRevive;

        public EncounterPlayerUnit()
        {
        }

        public override int type
        {
            get { return StageUnitSubType.EncounterPlayerUnit; }
        }

        protected override void _InitialseImpl(StageUnitDescriptor desc)
        {
            base._InitialseImpl(desc);
        }

        //玩家复活
        public void BeRevive()
        {
            // The flag must be set before _SummonServitors is called, because the override checks
            // it and would otherwise skip the summon.
            if (!_isRevive)
            {
                _isRevive = true;
                _SummonServitors();
            }
        }

        //复活后召唤
        protected override void _SummonServitors()
        {
            if (_isRevive)
            {
                base._SummonServitors();
            }
        }

        //玩家复活后，可进行正常操作，移动，攻击，释放技能等
        public bool IsRevive
        {
            get { return _isRevive; }
        }
    }
}
