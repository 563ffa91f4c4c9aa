/*
 * Controls one team row on the right panel: two pet icons, a combined-skill icon, a "team ready"
 * sprite and a particle effect. Refresh compares the pending team's master and slave ids and stars
 * with the last snapshot, and it only changes the skill visuals when one of them differs. When
 * both pets are present, the effect replays and the icon refresh and effect hide are delayed.
 * OnTick advances two counters that apply these delayed steps. OnShow takes a fresh snapshot
 * without animating.
 */
using LanraRel;
using Metadata;
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Client.UI.Controller;

namespace Client.UI.Window
{
    /// <summary>
    /// 对应一组队伍
    /// </summary>
    public class UIPetsTeamBar
    {
        #region private member variables
        /// <summary>
        /// True only if the skill icon, both pet icons, the ready sprite and the particle transform
        /// were all found. This is exposed through Valid.
        /// </summary>
        private bool _valid;

        private int _teamId;
        private Transform _transform;
        private UIPetsMainWindow _window;

        private UIPetCombineSkillIcon _iconSkill;
        private UIPetRightIcon[] _iconPet;
        
        private int[] _lastPetIds;
        /// <summary>
        /// Snapshot from the last show or change, starting at -1. Comparing against it keeps
        /// repeated Refresh calls with an unchanged team from replaying the effect.
        /// </summary>
        private int _lastMasterPetId;
        private int _lastSlavePetId;

        //配合两个宠物id记录，判断idPetBaseTemplate表中合体关系是否有变化
        private int _lastMasterPetStar;
        private int _lastSlavePetStar;

        /// <summary>
        /// 刷新合体技图标状态滞后.
        /// </summary>
        private bool _refreshSkillLatency;
        /// <summary>
        /// 刷新特效状态滞后.
        /// 当取消合体技效果时，特效消失时刻滞后。
        /// </summary>
        private bool _refreshEffectLatency;
        /// <summary>
        /// Built with 0.5 and 1.5 and advanced by deltaTime in OnTick. Each delayed step is applied
        /// on the first tick after its counter reports it has been exceeded.
        /// </summary>
        private Counter _counterSkillAppear;
        private Counter _counterEffectDisappear;
        /// <summary>
        /// 特效transform
        /// </summary>
        private Transform _transParticleSystem;
        private UISprite _spriteTeamReady;
        #endregion

        #region CONSTRUCT
        public UIPetsTeamBar(int teamId, Transform transform, UIPetsMainWindow window)
        {
            _iconPet = new UIPetRightIcon[2];
            _lastPetIds = new int[2];
            for (int i = 0; i < _lastPetIds.Length; i++)
            {
                _lastPetIds[i] = -1;
            }
            _lastMasterPetId = -1;
            _lastSlavePetId = -1;
            _lastMasterPetStar = -1;
            _lastSlavePetStar = -1;

            this._counterSkillAppear = new Counter(0.5f);
            this._counterEffectDisappear = new Counter(1.5f);
            
            _teamId = teamId;
            _transform = transform; 
            _window = window;
            _valid = true;

            _iconSkill = new UIPetCombineSkillIcon(
                _teamId, 
                _transform.DeepFindEx(UIPetsMainConfig._NAME_COMBINE_SKILL_ICON), 
                _window);
            _valid = _valid && _iconSkill.Valid;
            for (int i = 0; i < 2; i++)
            {
                var duty = i + 1;
                // Global 1-based slot: team 1 with i = 1 gives 1*2+1+1 = 4, while the duty used in
                // the child name is just i+1.
                var position = _teamId * 2 + i + 1;
                var transPetIcon = _transform.DeepFindEx(
                        UIPetsMainConfig._PREFIX_PET_ICON + duty);
                _iconPet[i] = new UIPetRightIcon(position, transPetIcon, _window, this);
                _valid = _valid && _iconPet[i].Valid;
            }
            _spriteTeamReady = UITools.InitSprite(UIPetsMainConfig._NAME_SPRITE_TEAM_READY, _transform, true);
            _transParticleSystem = _transform.DeepFindEx(UIPetsMainConfig._NAME_PARTICLE_SYSTEM);

            if (_spriteTeamReady == null || _transParticleSystem == null)
            {
                _valid = false;
            }
        }
        #endregion

        #region PUBLIC METHOD
        /// <summary>
        /// 有位置宠物, 返回0
        /// 有主宠未出站, 返回1
        /// 有副宠未出站, 返回2
        /// 宠物满员,    返回3
        /// </summary>
        /// <returns></returns>
        public int GetTeamPetExistStatus()
        {
            // Reads the host's current teams rather than the pending edits in petChangeHelper.
            int masterPetId = _window.hostPlayerPetsInfo.GetPetIdByTeamDuty(_teamId, PetDutyEnum.Master);
            int slavePetId = _window.hostPlayerPetsInfo.GetPetIdByTeamDuty(_teamId, PetDutyEnum.Slave);

            if (masterPetId > 0)
            {
                masterPetId = 1;
            }

            if (slavePetId > 0)
            {
                slavePetId = 2;
            }

            // Each id above 0 is replaced by its flag, 1 for master and 2 for slave, and any other
            // id is OR'd as it stands. Master 7 with slave 9 gives 1|2 = 3, and master 7 with
            // slave 0 gives 1.
            return masterPetId | slavePetId;
        }

        public void AfterInit()
        {
            for (int i = 0; i < _iconPet.Length; i++)
                _iconPet[i].AfterInit();
        }

        public void OnHide()
        {
            for (int i = 0; i < _iconPet.Length; i++)
                _iconPet[i].OnHide();
        }

        public void OnDispose()
        {
            for (int i = 0; i < _iconPet.Length; i++)
                _iconPet[i].OnDispose();
        }

        /// <summary>
        /// The two delays run independently. The effect is hidden after its counter is exceeded,
        /// and the skill icon refreshes after its own counter is exceeded. Each flag is cleared
        /// once its step has run.
        /// </summary>
        public void OnTick(float deltaTime)
        {
            if (_refreshEffectLatency)
            {
                if (_counterEffectDisappear.IsNotExceed())
                {
                    _counterEffectDisappear.Increase(deltaTime);
                }
                else
                {
                    _transParticleSystem.SetActiveEx(false);
                    _refreshEffectLatency = false;
                }
            }

            if (_refreshSkillLatency)
            {
                if (_counterSkillAppear.IsNotExceed())
                {
                    _counterSkillAppear.Increase(deltaTime);
                }
                else
                {
                    _iconSkill.Refresh();
                    _refreshSkillLatency = false;
                }
            }
        }

        /// <summary>
        /// Uses _InitCombineSkill instead of _RefreshCombineSkill, so opening the window shows the
        /// current state at once, without the particle replay.
        /// </summary>
        public void OnShow()
        {
            for (int i = 0; i < _iconPet.Length; i++)
            {
                _iconPet[i].Refresh();
            }
            _InitCombineSkill();
        }
        public void Refresh()
        {
            for (int i = 0; i < _iconPet.Length; i++)
            {
                _iconPet[i].Refresh();
            }
            _RefreshCombineSkill();
        }
        public void SetPositive(int petOrder, bool positive)
        {
            _iconPet[petOrder].SetPositive(positive);
        }
        #endregion
        #region PRIVATE METHOD
        /// <summary>
        /// Records the snapshot so that the next Refresh compares against what is on screen now.
        /// The sprite shows only when both ids are above 0, and the effect starts hidden.
        /// </summary>
        private void _InitCombineSkill()
        {
            int petId1, petId2;
            int masterPetStar, slavePetStar;
            _GetPetIdsStars(out petId1, out petId2, out masterPetStar, out slavePetStar);
            _lastMasterPetId = petId1;
            _lastSlavePetId = petId2;
            _lastMasterPetStar = masterPetStar;
            _lastSlavePetStar = slavePetStar;
            var show = _lastMasterPetId > 0 && _lastSlavePetId > 0;
            _spriteTeamReady.SetActiveEx(show);
            _transParticleSystem.SetActiveEx(false);
            _iconSkill.Refresh();
        }

        private void _RefreshCombineSkill()
        {
            int petId1, petId2;
            int masterPetStar, slavePetStar;
            _GetPetIdsStars(out petId1, out petId2, out masterPetStar, out slavePetStar);
            // A star change with the same pets also counts as a change, so an upgrade replays the
            // activation.
            if (_lastMasterPetId != petId1
                || _lastSlavePetId != petId2
                || _lastMasterPetStar != masterPetStar
                || _lastSlavePetStar != slavePetStar)
            {
                _lastMasterPetId = petId1;
                _lastSlavePetId = petId2;
                _lastMasterPetStar = masterPetStar;
                _lastSlavePetStar = slavePetStar;
                var hasBoth = _lastMasterPetId > 0 && _lastSlavePetId > 0;
                if (hasBoth)
                {
                    _SetCombineSkillActive();
                }
                else
                {
                    _SetCombineSkillPassive();
                }
            }
        }

        /// <summary>
        /// The icon refresh is delayed while the effect plays. Both counters are reset, so a new
        /// activation restarts any delay that is still running.
        /// </summary>
        private void _SetCombineSkillActive()
        {
            _refreshSkillLatency = true;
            _counterSkillAppear.Reset();

            _refreshEffectLatency = true;
            _counterEffectDisappear.Reset();

            // 先禁用后启用特效以达到从头播放的效果
            _transParticleSystem.SetActiveEx(false);
            _transParticleSystem.SetActiveEx(true);

            _spriteTeamReady.SetActiveEx(true);
        }

        /// <summary>
        /// Refreshes the icon and hides the visuals at once. A delayed step left over from an
        /// earlier activation is not cancelled, so OnTick can still run it later.
        /// </summary>
        private void _SetCombineSkillPassive()
        {
            _iconSkill.Refresh();

            _transParticleSystem.SetActiveEx(false);

            _spriteTeamReady.SetActiveEx(false);
        }

        // 返回主、辅宠的id和星级, 没有星返回-1
        private void _GetPetIdsStars(out int masterPetId, out int slavePetId, out int masterPetStar, out int slavePetStar)
        {
            // Uses the pending layout from petChangeHelper, so the visuals follow unsaved edits. A
            // star stays -1 when the id is not above 0 or the pet has no Detail.
            var petTeams = _window.petChangeHelper.PetTeams;
            masterPetId = petTeams[_teamId].MasterPetId;
            
            masterPetStar = -1;
            if (masterPetId > 0)
            {
                var singlePetInfo = _window.hostPlayerPetsInfo.GetSinglePetInfo(masterPetId);
                if (singlePetInfo.Detail != null)
                {
                    masterPetStar = singlePetInfo.Detail.star;
                }
            }

            slavePetId = petTeams[_teamId].SlavePetId;

            slavePetStar = -1;
            if (slavePetId > 0)
            {
                var singlePetInfo = _window.hostPlayerPetsInfo.GetSinglePetInfo(slavePetId);
                if (singlePetInfo.Detail != null)
                {
                    slavePetStar = singlePetInfo.Detail.star;
                }
            }
        }

        #endregion

        #region PPROPERTIES
        public bool Valid
        {
            get {return _valid;}
        }
        #endregion
    }
}
