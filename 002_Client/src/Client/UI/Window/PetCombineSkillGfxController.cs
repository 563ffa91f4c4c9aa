/*
 * Plays a two-step combine-skill presentation for the host player's current pet team. First, the
 * two pet heads (master, then slave) tween in with career-tinted particle effects. When the first
 * head's tween finishes, the heads are hidden and the skill-name banner fades and scales in. When
 * the banner's scale tween finishes, the root is hidden, IsRunning is cleared and the finish
 * callback is invoked. The constructor caches the child transforms, tweens and particle systems
 * once and wires both tween-finished handlers, so Start can be called again for each run but is
 * rejected while a run is in progress.
 */
using System;
using Unique;
using Unique.UIEngine;
using Client.StageUnits;
using Metadata;
using Transform = UnityEngine.Transform;
using ParticleSystem = UnityEngine.ParticleSystem;
using Color = UnityEngine.Color;

namespace Client.UI.Window
{
    public partial class PetCombineSkillGfxController
    {
        /// <summary>
        /// Expects children named petHead1 and petHead2 (each with a texture child and a
        /// TweenPosition), 1_gfx and 2_gfx holding combine_gfx_in_1 and combine_gfx_out_1 particle
        /// systems, and skillName. The root starts hidden until Start shows it.
        /// </summary>
        public PetCombineSkillGfxController(Transform root, Action onFinished)
        {
            _petHeadTransform = new Transform[PET_COMBINE_COUNT];
            _PetHeadDisplay = new UITextureDisplay[PET_COMBINE_COUNT];
            _PetTweener = new TweenPosition[PET_COMBINE_COUNT];
            _PetGfx = new Transform[PET_COMBINE_COUNT];
            _PetGfxGuang = new ParticleSystem[PET_COMBINE_COUNT];
            _PetGfxXian = new ParticleSystem[PET_COMBINE_COUNT];

            _root = root;

            root.SetActiveEx(false);

            this._onGfxFinished = onFinished;

            // index is 1-based because the child names are numbered from 1, while the arrays use
            // slots 0 and 1.
            for (int i = 0; i < PET_COMBINE_COUNT; ++i)
            {
                int index = i + 1;
                _petHeadTransform[i] = root.Find("petHead" + index);

                if (_petHeadTransform[i] != null)
                {
                    _PetHeadDisplay[i] = new UITextureDisplay(_petHeadTransform[i].Find("texture").GetComponent(typeof(UITexture)) as UITexture);
                    _PetTweener[i] = _petHeadTransform[i].GetComponent(typeof(TweenPosition)) as TweenPosition;
                }

                _PetGfx[i] = root.Find(String.Format("{0}_gfx", index));

                if(_PetGfx[i] != null)
                {
                    _PetGfxGuang[i] = _PetGfx[i].DeepFindEx("combine_gfx_in_1").GetComponentEx(typeof(ParticleSystem)) as ParticleSystem;
                    _PetGfxXian[i] = _PetGfx[i].DeepFindEx("combine_gfx_out_1").GetComponentEx(typeof(ParticleSystem)) as ParticleSystem;
                }
            }

            _skillTransform = root.Find("skillName");
            if (_skillTransform != null)
            {
                _skillLabel = _skillTransform.DeepFindEx("newandcombineskill_text").GetComponent(typeof(UILabel)) as UILabel;
                _skillTexture = UITools.InitTexture("TextureRoot/newandcombineskill_bg", _skillTransform, true);
                if (_skillTexture != null)
                {
                    _skillTextureDisplay = new UITextureDisplay(_skillTexture);
                }

                _skillTweenAlpha = _skillTransform.DeepFindEx("newandcombineskill_bg").GetComponent(typeof(TweenAlpha)) as TweenAlpha;
                _skillTweenScale = _skillTransform.DeepFindEx("newandcombineskill_bg").GetComponent(typeof(TweenScale)) as TweenScale;
                _skillGfx = _skillTransform.Find("skill_bg_gfx");
            }

            // Only the first head's TweenPosition is hooked, so its finish alone advances to the
            // skill banner, regardless of when the second head's tween ends.
            if (_addPetTweenFinish == false)
            {
                _PetTweener[0].AddOnFinishedEx(_OnPetTweenFinish);
                _addPetTweenFinish = true;
            }

            // The scale tween, not the alpha tween, marks the end of the banner step and closes
            // the root.
            if (_addSkillTweenFinish == false)
            {
                _skillTweenScale.AddOnFinishedEx(_OnSkillTweenFinish);
                _addSkillTweenFinish = true;
            }
        }

        public void Start()
        {
            // A second Start during a run only logs and returns, so the tweens of the current run
            // are not restarted midway.
            if (IsRunning)
            {
                Console.Error.WriteLine("神将组队表现动画正在播放中");
                return;
            }

            HostPlayerPetsInfo info = PlayerPetsInfoManager.Instance.GetHostPetsInfo();

            if (info == null)
            {
                Console.Error.WriteLine("当前没有神将信息");
                return;
            }

            HostPlayerUnit hostPlayer = GameStageUnitManager.Instance.HostPlayer;
            if (hostPlayer == null)
            {
                return;
            }

            int curTeamId = hostPlayer.pit.CurrentTeamId;

            int masterPetId = info.GetPetIdByTeamDuty(curTeamId, PetDutyEnum.Master);
            int slavePetId = info.GetPetIdByTeamDuty(curTeamId, PetDutyEnum.Slave);

            // Both duties must be filled; an id of 0 or below stops the run before IsRunning is
            // set.
            if (masterPetId <= 0 || slavePetId <= 0)
            {
                Console.Error.WriteLine("最终神将和副神将没有设置，最终神将:{0}  副神将{1}", masterPetId, slavePetId);
                return;
            }

            // Set only after every check passes, so a rejected Start leaves the controller idle.
            IsRunning = true;

            // The banner and its effect are hidden up front so they appear only when the pet step
            // ends.
            _skillTransform.SetActiveEx(false);
            _skillGfx.SetActiveEx(false);

            ConstellationCombineSkill _info = info.GetCombineSkillByTeamId(curTeamId);
            // With no combine skill for the team, id 0 is looked up. If no template is found, the
            // label and texture keep whatever they last showed.
            int combineId = _info == null ? 0 : _info.combine_skill_id;
            SkillDisplayTemplate template = SkillDisplayTemplate.GetSkillDisplayTemplate(combineId);
            if (template != null)
            {
                if (_skillTextureDisplay != null)
                {
                    _skillTextureDisplay.LoadSkill(template.icon_texture_path, false);
                }
                _skillLabel.SetTextEx(template.name);
            }

            _root.SetActiveEx(true);

            _PlayPetsAnimation(masterPetId, slavePetId);
        }

        /// <summary>
        /// Dropping the callback means a tween finishing afterwards runs _CloseRoot without
        /// invoking it.
        /// </summary>
        public void Destroy()
        {
            _onGfxFinished = null;
            IsRunning = false;
        }

        public void Tick(float deltaTime)
        {
            if (!IsRunning)
            {
                return;
            }
        }

        /// <summary>
        /// Index 0 is the master pet and index 1 the slave, matching petHead1 and petHead2.
        /// </summary>
        private void _PlayPetsAnimation(int masterPetId, int slavePetId)
        {
            int[] petIds = new int[PET_COMBINE_COUNT] { masterPetId, slavePetId };
            for (int i = 0; i < PET_COMBINE_COUNT; ++i)
            {
                UIRoleHeadUtility.SetPetHead(_PetHeadDisplay[i], petIds[i]);

                PetTemplate template = MetadataManager.Instance.GetTemplate<PetTemplate>(petIds[i]);
                Color guang = Color.red;
                Color xian = Color.red;
                // Without a PetTemplate, both particle systems stay red, the same as an unknown
                // career.
                if (template != null)
                {
                    _GetPetCareerColor(out guang, out xian, (PetCareerEnum)template.pet_career);
                }
                _PetGfxGuang[i].startColor = guang;
                _PetGfxXian[i].startColor = xian;

                _PetGfx[i].SetActiveEx(true);

                _petHeadTransform[i].SetActiveEx(true);
                // Resetting before playing makes each run start the tween from its beginning, even
                // after a previous run left it at the end.
                _PetTweener[i].ResetToBeginningEx();
                _PetTweener[i].PlayForwardEx();
            }
        }

        /// <summary>
        /// Career hues follow the career border sprites (XingHunLan blue, FuZhaoCheng orange);
        /// Wild and unknown careers keep red.
        /// </summary>
        private static void _GetPetCareerColor(out Color guang, out Color xian, PetCareerEnum career)
        {
            switch (career)
            {
                case PetCareerEnum.Element:
                    guang = xian = Color.blue;
                    break;
                case PetCareerEnum.Survive:
                    guang = xian = new Color(1f, 0.5f, 0f);
                    break;
                default:
                    guang = xian = Color.red;
                    break;
            }
        }

        /// <summary>
        /// Fires when head 1's tween ends; the heads are hidden and the banner takes over.
        /// </summary>
        private void _OnPetTweenFinish()
        {
            _ClosePetHead();
            _PlaySkillAnimation();
        }

        private void _OnSkillTweenFinish()
        {
            _CloseRoot();
        }

        private void _ClosePetHead()
        {
            for (int i = 0; i < PET_COMBINE_COUNT; ++i)
            {
                _petHeadTransform[i].SetActiveEx(false);
            }
        }

        private void _PlaySkillAnimation()
        {
            _skillTransform.SetActiveEx(true);

            _skillTweenAlpha.ResetToBeginningEx();
            _skillTweenAlpha.PlayForwardEx();

            _skillTweenScale.ResetToBeginningEx();
            _skillTweenScale.PlayForwardEx();
            _skillGfx.SetActiveEx(true);
        }

        private void _CloseRoot()
        {
            // IsRunning is cleared before the callback runs, so the callback can call Start again.
            IsRunning = false;
            _root.SetActiveEx(false);
            if (_onGfxFinished != null)
            {
                _onGfxFinished();
            }
        }

        /// <summary>
        /// True from a successful Start until the banner's scale tween finishes or Destroy is
        /// called.
        /// </summary>
        public bool IsRunning { get; private set; }

        private const int PET_COMBINE_COUNT = 2;
        private bool _addPetTweenFinish;
        private bool _addSkillTweenFinish;
        private Transform _root;
        private Transform _skillTransform;
        private UILabel _skillLabel;
        private UITexture _skillTexture;
        private UITextureDisplay _skillTextureDisplay;
        private Transform _skillGfx;
        private TweenAlpha _skillTweenAlpha;
        private TweenScale _skillTweenScale;
        private Transform[] _petHeadTransform;
        private UITextureDisplay[] _PetHeadDisplay;
        private TweenPosition[] _PetTweener;
        private Transform[] _PetGfx;
        private ParticleSystem[] _PetGfxGuang;
        private ParticleSystem[] _PetGfxXian;
        private Action _onGfxFinished;
    }
}
