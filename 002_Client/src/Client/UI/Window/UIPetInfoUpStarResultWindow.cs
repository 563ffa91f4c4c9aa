/*
 * Shows the result of a pet star upgrade in three sections: two pet heads with star sprites, up to
 * three skill rows comparing two star entries, and a grid of the stats whose values differ. At
 * initialisation the window subscribes to the host pets' upgrade-star event, and the handler only
 * stores a successful response. A separate CouldOpen call sets a flag. Tick fills all three
 * sections and reveals the panel only after both have happened, then clears both, so each response
 * refreshes the view once. The panel is hidden on every show and hide until that refresh.
 */
using System.Collections.Generic;
using LanraRel;
using LanraRel.Bean;
using Unique;
using Unique.UIEngine;
using UnityEngine;

namespace Client.UI.Window
{
    public class UIPetInfoUpStarResultWindow :
        UIWindow<UIPetInfoUpStarResultWindow, Controller.UIPetInfoUpStarResultController>
    {
        public UIEventRegister Register;

        /// <summary>
        /// Set by CouldOpen. Together with _bean it gates the one-time refresh in Tick.
        /// </summary>
        private bool _couldOpen;
        /// <summary>
        /// Last successful upgrade response. Its petId selects the pet that is shown, and it is
        /// cleared after each refresh.
        /// </summary>
        private UpgradeStarRe _bean;

        private Transform _panel;
        private UITextureDisplay[] _petHeadDisplay;
        private UISprite[] _petStarSprite;
        private UIPetUpSkill[] _skillbar;

        /// <summary>
        /// Holds one entry per stat row in the grid. It grows when _CloneCell adds rows and never
        /// shrinks; unused rows are closed instead.
        /// </summary>
        private List<UIPetUpStat> _compareList;

        public HostPlayerPetsInfo PlayerPetsInfo;
        private UIGrid _grid;
        /// <summary>
        /// Set when rows were cloned, so the grid is laid out once after all rows are filled.
        /// </summary>
        private bool _needReposition;

        public UIPetInfoUpStarResultWindow()
        {
            Register = new UIEventRegister();

            // The sizes match the loops in _InitTop (Pet1 and Pet2) and _InitMiddle (three skill
            // rows).
            _petHeadDisplay = new UITextureDisplay[2];
            _petStarSprite = new UISprite[2];
            _skillbar = new UIPetUpSkill[3];
            _compareList = new List<UIPetUpStat>();
        }

        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();

            _panel = _transform.DeepFindEx("Panel");
            PlayerPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();

            _InitTop();
            _InitMiddle();
            _InitBottom();

            var exitButton = UITools.InitSprite("Guanbi", _transform, true);
            Register.onClick(exitButton, _OnClickButtonExit);

            // Unsubscribed in _DisposeImpl. The handler only stores the response; the UI itself
            // changes later, in Tick.
            PlayerPetsInfo.OnUpgradeStarRe += _HandleOnUpgradeStarRe;
        }

        protected override void _DisposeImpl()
        {
            PlayerPetsInfo.OnUpgradeStarRe -= _HandleOnUpgradeStarRe;
            // Clears the temporary pet record that _SetBottom reads as its second compare source.
            PlayerPetsInfoManager.Instance.SetTempSinglePetInfo(null);

            base._DisposeImpl();
        }

        protected override void _OnShowImpl()
        {
            // Stays hidden until _Refresh reveals it, which needs both a response and the open
            // flag.
            _panel.SetActiveEx(false);
            base._OnShowImpl();
        }

        protected override void _OnHideImpl()
        {
            _panel.SetActiveEx(false);
            base._OnHideImpl();
        }

        public void Tick(float deltaTime)
        {
            // The two conditions can arrive in either order. Resetting both afterwards means the
            // next refresh needs a new successful response and a new CouldOpen call.
            if (_couldOpen && _bean != null)
            {
                _Refresh();
                _couldOpen = false;
                _bean = null;
            }
        }

        /// <summary>
        /// Only drops the grid reference. Unsubscribing from the event happens in _DisposeImpl.
        /// </summary>
        public void OnDispose()
        {
            _grid = null;
        }

        public void CouldOpen()
        {
            _couldOpen = true;
        }

        private void _Refresh()
        {
            var singlePetInfo = PlayerPetsInfo.GetSinglePetInfo(_bean.petId);
            _SetTop(singlePetInfo);
            _SetMiddle(singlePetInfo);
            _SetBottom(singlePetInfo);
            _panel.SetActiveEx(true);
        }

        /// <summary>
        /// Keeps the response only when ret is 1. Any other result leaves _bean as it was, so Tick
        /// does not refresh for it.
        /// </summary>
        private void _HandleOnUpgradeStarRe(HostPlayerPetsInfo obj, IBean arg)
        {
            var bean = arg as UpgradeStarRe;
            if (bean.ret == 1)
            {
                _bean = bean;
            }
        }

        #region Tools

        private void _InitTop()
        {
            for (int i = 0; i < 2; ++i)
            {
                var petTrans = _transform.DeepFindEx("Pet" + (i + 1).ToString());
                var petTexture = UITools.InitTexture("PetImage", petTrans, true);
                _petHeadDisplay[i] = new UITextureDisplay(petTexture);
                _petStarSprite[i] = UITools.InitSprite("StarLv", petTrans, true);
            }
        }

        /// <summary>
        /// Both heads show the same pet icon. Both star sprites are first set to the current star,
        /// then slot 0 is overwritten with star - 1. For star 4, the left sprite shows 3 and the
        /// right shows 4.
        /// </summary>
        private void _SetTop(SinglePetInfo singlePetInfo)
        {
            for (int i = 0; i < 2; ++i)
            {
                _petHeadDisplay[i].Clear();
                _petHeadDisplay[i].LoadEx(singlePetInfo.resourceTemplate.icon_texture_path,
                    singlePetInfo.quality, !singlePetInfo.Owned);
                _petStarSprite[i].SetSpriteNameEx(UIPetUtility.GetPetStarSpriteName(singlePetInfo.Detail.star));
            }
            _petStarSprite[0].SetSpriteNameEx(UIPetUtility.GetPetStarSpriteName(singlePetInfo.Detail.star - 1));
        }

        private void _InitMiddle()
        {
            var viewContenrt = _transform.DeepFindEx("ViewContenrt");
            for (int i = 0; i < 3; ++i)
            {
                var skillTrans = viewContenrt.DeepFindEx("ViewContenrt" + (i + 1).ToString());
                _skillbar[i] = new UIPetUpSkill(skillTrans);
            }
        }

        private void _SetMiddle(SinglePetInfo singlePetInfo)
        {
            // Star templates are looked up by pet id. A missing template logs an error and leaves
            // the skill rows as they were.
            var template = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetStarTemplate>(singlePetInfo.PetId);
            if (template == null)
            {
                Console.Error.WriteLine("宠物技能组映射表里面未查找到相应宠物模板");
                return;
            }
            // The current star indexes template.stars, and star - 1 indexes the previous entry. So
            // the index must be at least 1 and below stars.Count. For example, star 2 compares
            // stars[1] with stars[2].
            int index = singlePetInfo.Detail.star;
            if (index >= template.stars.Count || index <= 0)
            {
                Console.Error.WriteLine("升星表数据错误 star:" + index);
                return;
            }

            for (int i = 0; i < 3; ++i)
            {
                var group = template.stars[index].skillgroup;
                var groupPre = template.stars[index - 1].skillgroup;
                // Whether a row is shown depends only on the current star's group; the previous
                // group's slot is used just for its name.
                bool isValid = _IsPetSkillValid(group, i);
                if (!isValid)
                {
                    _skillbar[i].SetActive(false);
                    continue;
                }

                string skillNameThis = _GetPetSkillName(group, i);
                string skillNamePre = _GetPetSkillName(groupPre, i);
                _skillbar[i].SetGroup(skillNamePre, skillNameThis);
                _skillbar[i].SetActive(true);
            }
        }

        private bool _IsPetSkillValid(Metadata.PetSkillGroup group, int index)
        {
            int skillId = Metadata.PetSkillGroupHelp.GetPetSkillId(group, index);
            if (skillId <= 0)
                return false;
            return true;
        }

        /// <summary>
        /// Builds the row text from the display template's name and the group's display level, so a
        /// name with level 5 gives "name   Lv.5". A skill id with no display template gives an
        /// empty name before the level.
        /// </summary>
        private string _GetPetSkillName(Metadata.PetSkillGroup group, int index)
        {
            int skillId = Metadata.PetSkillGroupHelp.GetPetSkillId(group, index);
            string skillLevel = Metadata.PetSkillGroupHelp.GetPetSkillDisplayLevel(group, index);

            var template = Metadata.SkillDisplayTemplate.GetSkillDisplayTemplate(skillId);
            var name = string.Empty;
            if (template != null)
                name = template.name;

            return string.Format("{0}   Lv.{1}", name, skillLevel);
        }

        private void _InitBottom()
        {
            // The grid's existing children become the first stat rows. _CloneCell later copies the
            // first child, so the grid needs at least one row in the prefab.
            _grid = _transform.DeepFindEx("Attribute").GetComponentEx<UIGrid>();
            var childs = _grid.GetChildList();
            for (int i = 0; i < childs.Count; ++i)
            {
                _compareList.Add(new UIPetUpStat(childs[i]));
            }
        }

        private void _SetBottom(SinglePetInfo singlePetInfo)
        {
            // Stats from the host pet record are the first compare value, and stats from the
            // temporary pet record are the second. Without a temporary record the method returns
            // early and the rows keep what they showed before.
            var before = _GetPetBaseData(singlePetInfo);

            var afterInfo = PlayerPetsInfoManager.Instance.TempSinglePetInfo;
            if(afterInfo == null)
                return;
            var after = _GetPetBaseData(afterInfo);

            // Checks EquipStatType values 1 through 1026 (i runs from 0 to 1025). Rating stats are
            // skipped, and each stat whose two values differ is kept.
            const int enumCount = 1027;
            var statFlagList = new List<int>();
            for (int i = 0; i < enumCount - 1; ++i)
            {
                int enumType = i + 1;
                if (PetStatUtility.IsRating((EquipStatType)enumType))
                    continue;
                float b = before.GetStatValue((EquipStatType)enumType);
                float a = after.GetStatValue((EquipStatType)enumType);
                if (b != a)
                {
                    // A row is cloned before adding whenever every existing row is already
                    // claimed. With 4 rows, the 5th differing stat triggers one clone, so there
                    // are always at least as many rows as differing stats.
                    if (statFlagList.Count >= _compareList.Count)
                        _CloneCell();
                    statFlagList.Add(enumType);
                }
            }

            int lastIndex = -1;
            for (int i = 0; i < statFlagList.Count; ++i)
            {
                float beforeValue = before.GetStatValue((EquipStatType)statFlagList[i]);
                float afterValue = after.GetStatValue((EquipStatType)statFlagList[i]);
                string statName = UIPetUtility.GetPetStatName((EquipStatType)statFlagList[i]);
                _compareList[i].SetPropertyName(statName);
                _compareList[i].SetCompareNum(beforeValue, afterValue, showPercent: false);
                _compareList[i].Open();
                lastIndex = i;
            }

            // Rows after the last filled one are closed. With no differing stats, lastIndex stays
            // -1 and every row closes.
            for (int i = lastIndex + 1; i < _compareList.Count; ++i)
            {
                _compareList[i].Close();
            }

            // Layout runs once, after all rows are filled, and only if _CloneCell added rows.
            if (_needReposition)
            {
                _grid.Reposition();
                _needReposition = false;
            }
        }

        /// <summary>
        /// Finds the team that holds this pet, then lets PetStatUtility compute the pet's stats
        /// with the host player and that team as context.
        /// </summary>
        private static PetBaseData _GetPetBaseData(SinglePetInfo singlePetInfo)
        {
            var hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            var pets = hostPlayerInfo.Pets;
            int formationId = pets.GetTeamIdByPetId(singlePetInfo.PetId);
            var petTeamInfo = pets.GetPetTeamInfo(formationId);
            return PetStatUtility.GetPetBaseData(singlePetInfo,
                hostPlayerInfo, petTeamInfo);
        }

        private void _CloneCell()
        {
            // The first grid child serves as the template. The copy takes its parent, position and
            // scale, and is registered with both the grid and _compareList.
            Transform categoryTransform = _grid.GetChild(0);
            GameObject itemClone = GameObjectCreator.Instantiate<GameObject>(categoryTransform.gameObject, "TipPropertyBtn");
            Transform itemTransform = itemClone.transform;
            itemTransform.parent = categoryTransform.parent;
            itemTransform.localPosition = categoryTransform.localPosition;
            itemTransform.localScale = categoryTransform.localScale;
            _grid.AddChild(itemTransform);

            _compareList.Add(new UIPetUpStat(itemTransform));

            _needReposition = true;
        }

        #endregion

        private void _OnClickButtonExit(GameObject gameobject)
        {
            UIPetDetailLua.SwitchUIPetInfoUpStarResult(false);
        }
    }
}
