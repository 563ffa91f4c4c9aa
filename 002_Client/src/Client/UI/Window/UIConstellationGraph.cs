/*
 * Builds the parts of a pet constellation graph window from cached UI widgets and the host
 * player's pets data. UIConstellationGraph draws one career's main star, six vice stars and three
 * combine skills. Each combine skill belongs to a pair of vice stars.
 * UIConstellationGraphPeerSkill tracks that graph's pair states and opens an unlock popup on a
 * later change to active. UIConstellationGraphBottom and UIConstellationGraphRightTop show combat
 * power and remaining talent for three careers, and UIConstellationGraphTop wraps a Lua-built top
 * bar. Each part finds its widgets by child name in its constructor, Refresh rewrites them from
 * current data, and clicks open Lua-side views or message boxes.
 */
using Metadata;
using LanraRel;
using Lua;
using LuaInterface;
using Unique;
using UnityEngine;
using System.Collections.Generic;
using Unique.UIEngine;

namespace Client.UI.Window
{
    /// <summary>
    /// One graph for a single main-star career: holds six vice-star buttons, hint sprites and
    /// overlays, plus three combine-skill buttons, and turns clicks into Lua view switches,
    /// activation requests or exchange requests.
    /// </summary>
    public class UIConstellationGraph
    {
        /// <summary>
        /// Position of this graph among its siblings; the constructor turns it into the main-star
        /// career as 1 &lt;&lt; _index.
        /// </summary>
        private int _index;
        private Transform _transform;
        private UIPetConstellationGraphWindow _window;

        /// <summary>
        /// Fetched once in the constructor and never fetched again, so every refresh and click
        /// reads this same object.
        /// </summary>
        private ConstellationInfo _constellationInfo;

        /// <summary>
        /// Remembers each pair's last active state so a change to active after the first refresh
        /// can open the unlock popup.
        /// </summary>
        private UIConstellationGraphPeerSkill _peerSkillUnlock;

        // 主星
        private UISprite _spriteMainStarHint;

        // 副星
        private bool[] _isViceStarActive;
        /// <summary>
        /// Vice-star arrays from here down are indexed by position 0..5, matching children
        /// ButtonPoint1..ButtonPoint6 and Active1..Active6.
        /// </summary>
        private UISprite[] _spriteViceStars;
        private TweenAlpha[] _tweenViceStars;
        private Transform[] _activeViceStars;
        private BoxCollider[] _colliderViceStars;
        private UISprite[] _spriteViceStarOutHint;
        private UISprite[] _spriteViceStarInsHint;
        /// <summary>
        /// Last computed hint states, kept so leaving exchange mode can restore the hints without
        /// asking the helper again.
        /// </summary>
        private bool[] _showOutHint;
        private bool[] _showInsHint;

        // 组合技能
        private string[] _skillNames;
        /// <summary>
        /// Skill arrays are indexed by pair 0..2; pair k covers vice-star positions 2k and 2k+1.
        /// </summary>
        private Transform[] _activeSkills;
        private UITextureDisplay[] _textureDisplaySkills;
        private UILabel[] _labelSkill;
        private UIProgressBar[] _progressBarSkill;
        private BoxCollider[] _colliderSkill;

        // 主星类型
        private PetCareerEnum _MainStarPetCareer;


        /// <summary>
        /// Needs the window's pets info and Register to exist already, and the transform to hold
        /// ButtonCenter, ButtonPoints, Actives and ButtonSkills children with the child names used
        /// below.
        /// </summary>
        public UIConstellationGraph(int index, Transform transform, UIPetConstellationGraphWindow window)
        {
            _isViceStarActive = new bool[6];

            _spriteViceStars = new UISprite[6];
            _tweenViceStars = new TweenAlpha[6];
            _activeViceStars = new Transform[6];
            _colliderViceStars = new BoxCollider[6];
            _spriteViceStarOutHint = new UISprite[6];
            _spriteViceStarInsHint = new UISprite[6];
            _showOutHint = new bool[6];
            _showInsHint = new bool[6];

            _skillNames = new string[3];
            _activeSkills = new Transform[3];
            _textureDisplaySkills = new UITextureDisplay[3];
            _labelSkill = new UILabel[3];
            _progressBarSkill = new UIProgressBar[3];
            _colliderSkill = new BoxCollider[3];


            _index = index;
            _window = window;
            _transform = transform;

            // Example: index 2 gives career value 1 << 2 = 4; the same shift picks careers in the
            // right-top panel and for combine-skill pairs.
            _MainStarPetCareer = (PetCareerEnum)(1 << _index);
            _constellationInfo = _window.hostPlayerPetsInfo.GetConstellationInfo(_MainStarPetCareer);

            UIEventRegister register = _window.Register;

            Transform transformButtonMainStar = _transform.DeepFindEx("ButtonCenter");
            BoxCollider colliderButtonMainStar = transformButtonMainStar.GetComponent(typeof(BoxCollider)) as BoxCollider;
            register.onClick(colliderButtonMainStar, _OnClickButtonMainStar);
            _spriteMainStarHint = UITools.InitSprite("SpriteMainStarHint", transformButtonMainStar);

            Transform transformButtonViceStar = _transform.DeepFindEx("ButtonPoints");
            for (int i = 0; i < 6; ++i)
            {
                Transform transformViceStar = transformButtonViceStar.DeepFindEx("ButtonPoint" + (i + 1));
                _spriteViceStars[i] = UITools.InitSprite("Sprite", transformViceStar);
                // The alpha tween is looked up under the vice star's own sprite, not under the
                // button.
                _tweenViceStars[i] = UITools.InitWidget<TweenAlpha>("Sprite", _spriteViceStars[i].transform);

                _colliderViceStars[i] = transformViceStar.GetComponent(typeof(BoxCollider)) as BoxCollider;
                _spriteViceStarInsHint[i] = UITools.InitSprite("SpriteInsHint", transformViceStar);
                _spriteViceStarOutHint[i] = UITools.InitSprite("SpriteOutHint", transformViceStar);
            }
            // The click callback only receives a GameObject, so each star gets its own wrapper
            // that fixes the position before calling _OnClickButtonViceStar.
            register.onClick(_colliderViceStars[0], _OnClickButtonViceStar1);
            register.onClick(_colliderViceStars[1], _OnClickButtonViceStar2);
            register.onClick(_colliderViceStars[2], _OnClickButtonViceStar3);
            register.onClick(_colliderViceStars[3], _OnClickButtonViceStar4);
            register.onClick(_colliderViceStars[4], _OnClickButtonViceStar5);
            register.onClick(_colliderViceStars[5], _OnClickButtonViceStar6);

            Transform transformActives = _transform.DeepFindEx("Actives");
            for (int i = 0; i < 6; ++i)
            {
                // Active overlays are shown over each vice star, and Skill1..Skill3 over each
                // pair, when the constellation data marks them active.
                _activeViceStars[i] = transformActives.DeepFindEx("Active" + (i + 1));
            }
            for (int i = 0; i < 3; ++i)
            {
                _activeSkills[i] = transformActives.DeepFindEx("Skill" + (i + 1));
            }

            Transform transformButtonSkills = _transform.DeepFindEx("ButtonSkills");
            for(int i=0; i<3; ++i)
            {
                Transform transformSkill = transformButtonSkills.DeepFindEx("ButtonSkill" + (i+1));
                UITexture textureSkill = UITools.InitTexture("TextureIcon", transformSkill);
                _textureDisplaySkills[i] = new UITextureDisplay(textureSkill);
                _labelSkill[i] = UITools.InitLabel("LabelProgress", transformSkill);
                _progressBarSkill[i] = UITools.InitWidget<UIProgressBar>("ProgressBar", transformSkill);
                _colliderSkill[i] = transformSkill.GetComponent(typeof(BoxCollider)) as BoxCollider;
            }
            register.onClick(_colliderSkill[0], _OnClickButtonSkill1);
            register.onClick(_colliderSkill[1], _OnClickButtonSkill2);
            register.onClick(_colliderSkill[2], _OnClickButtonSkill3);

            // Created last, once the graph's career is set, because the tracker reads
            // MainStarPetCareer back through this reference.
            _peerSkillUnlock = new UIConstellationGraphPeerSkill(this);
        }

        public void OnDispose()
        {
        }

        public void OnShow()
        {
        }

        public void OnHide()
        {
        }

        public void OnTick(float deltaTime)
        {
        }

        /// <summary>
        /// Public entry the window calls; also needed before the first click so _isViceStarActive
        /// reflects the data.
        /// </summary>
        public void Refresh()
        {
            _Refresh();
        }

        /// <summary>
        /// In exchange mode, the graph owning the chosen source star disables only that star's
        /// collider, hides all hints and runs every alpha tween. Every other graph disables all six
        /// colliders. Turning the mode off restores colliders, hints from the cached flags, stops
        /// the tweens and resets colours.
        /// </summary>
        public void _SetExchangeMode(bool active)
        {
            if(active)
            {
                // The exchange source is held as plain ints in UIPetConstellationCS, so it is cast
                // back to the career type to compare.
                PetCareerEnum exchangeMainStarPetCareer = (PetCareerEnum)UIPetConstellationCS.ExchangeMainStarPetCareer;
                if (MainStarPetCareer == exchangeMainStarPetCareer)
                {
                    int exchangeViceStarPosition = UIPetConstellationCS.ExchangeViceStarPosition;
                    for(int i=0; i<6; ++i)
                    {
                        if(exchangeViceStarPosition == i)
                        {
                            _colliderViceStars[i].SetActiveEx(false);
                        }

                        _spriteViceStarInsHint[i].SetActiveEx(false);
                        _spriteViceStarOutHint[i].SetActiveEx(false);
                        _tweenViceStars[i].SetEnabledEx(true);
                    }
                }
                else
                {
                    // The source star lies in another graph, so none of this graph's stars take
                    // clicks while exchanging.
                    _colliderViceStars.ForEachEx((BoxCollider boxCollider)=>{ boxCollider.SetActiveEx(false); });
                }
            }
            else
            {
                for(int i=0; i<6; ++i)
                {
                    _colliderViceStars[i].SetActiveEx(true);
                    _spriteViceStarInsHint[i].SetActiveEx(_showInsHint[i]);
                    _spriteViceStarOutHint[i].SetActiveEx(_showOutHint[i]);
                    _tweenViceStars[i].SetEnabledEx(false);

                    // Color.white also puts alpha back to 1, undoing whatever value the stopped
                    // alpha tween left on the sprite.
                    _spriteViceStars[i].color = Color.white;
                }
            }
        }

        /// <summary>
        /// Main star, vice stars, then combine skills; the skill step reads vice-star data on its
        /// own and does not depend on the cached vice flags.
        /// </summary>
        private void _Refresh()
        {
            _RefreshMainStar();
            _RefreshViceStar();
            _RefreshCombineSkills();
        }

        private void _RefreshMainStar()
        {
            // The hint sprite is shown only while the helper reports the main star can be raised.
            bool couldUp = PetConstellationHelper.CouldHostPlayerConstellationUpMainStar(_MainStarPetCareer);
            _spriteMainStarHint.SetActiveEx(couldUp);
        }

        private void _RefreshViceStar()
        {
            for(int position = 0; position<6; ++position)
            {
                // The inner hint means the position can be activated, and the outer hint means it
                // can be upgraded. Both are cached for _SetExchangeMode.
                _showInsHint[position] = PetConstellationHelper.CouldHostPlayerConstellationActiveViceStar(_MainStarPetCareer, position);
                _showOutHint[position] = PetConstellationHelper.CouldHostPlayerConstellationUpViceStar(_MainStarPetCareer, position);
                _spriteViceStarInsHint[position].SetActiveEx(_showInsHint[position]);
                _spriteViceStarOutHint[position].SetActiveEx(_showOutHint[position]);

                // Cached here because the click handler decides between viewing and activating
                // from this flag, not from fresh data.
                _isViceStarActive[position] = _constellationInfo.GetViceStarActive(position);

                _activeViceStars[position].SetActiveEx(_isViceStarActive[position]);
                _SetViceStarActive(_spriteViceStars[position], _isViceStarActive[position]);
            }
        }

        /// <summary>
        /// A pair's skill is active only when both of its stars are active. Example: pair 1 reads
        /// positions 2 and 3; with levels 3 and 4 the sum 7 picks the skill template and drives the
        /// progress bar.
        /// </summary>
        private void _RefreshCombineSkills()
        {
            for (int viceStarPair = 0; viceStarPair < 3; ++viceStarPair)
            {
                int position1 = viceStarPair * 2;
                int position2 = viceStarPair * 2 + 1;

                bool isViceStar1Active = _constellationInfo.GetViceStarActive(position1);
                bool isViceStar2Active = _constellationInfo.GetViceStarActive(position2);

                bool active = isViceStar1Active && isViceStar2Active;
                _activeSkills[viceStarPair].SetActiveEx(active);
                // Called on every refresh; the tracker only records the first call and reacts to
                // later changes.
                _peerSkillUnlock.SetPeerSkillActive(viceStarPair, active);

                // The pair index is shifted into a career value the same way the graph index is,
                // so pair 0, 1, 2 give 1, 2, 4.
                PetCareerEnum viceStarPetCareer = _GetViceStarPetCareer(viceStarPair);

                int viceStar1Level = _constellationInfo.GetViceStarLevel(position1);
                int viceStar2Level = _constellationInfo.GetViceStarLevel(position2);
                int viceStarLevelSum = viceStar1Level + viceStar2Level;

                SkillDisplayTemplate skillTemplate = _GetSkillTemplate(viceStarPetCareer, viceStarLevelSum);

                // Kept for the hint shown when an inactive skill button is clicked; empty when no
                // template was found.
                _skillNames[viceStarPair] = (skillTemplate == null) ? string.Empty : skillTemplate.name;

                _SetSkillDisplay(_textureDisplaySkills[viceStarPair], skillTemplate, active);
                _SetProgressBarLabel(_progressBarSkill[viceStarPair], _labelSkill[viceStarPair], active, viceStarLevelSum);
            }
        }

        private void _SetMainStarActive(UISprite mainStarSprite, bool active)
        {
            // Tints the main star white when active and black when not.
            Color color = active ? Color.white : Color.black;
            mainStarSprite.SetColor(color);
        }

        private void _SetViceStarActive(UISprite viceStarSprite, bool active)
        {
            // The sprite name depends on both this graph's career and the active flag, so one call
            // swaps between the two looks.
            string spriteName = UIPetUtility.GetPetCareerConstellationViceStarSpriteName(_MainStarPetCareer, active);
            viceStarSprite.SetSpriteNameEx(spriteName);
        }

        /// <summary>
        /// With no template the texture is left as it was; otherwise the icon loads with the
        /// inverted active flag as the last argument.
        /// </summary>
        private void _SetSkillDisplay(UITextureDisplay textureDisplaySkill, SkillDisplayTemplate template, bool active)
        {
            if (template != null)
            {
                ExtendedUITextureDisplay.LoadSkill(textureDisplaySkill, template.icon_texture_path, !active);
            }
        }

        /// <summary>
        /// The parameters share names with the fields, so inside this method they mean the
        /// arguments passed in. Inactive pairs only hide the bar and keep the old label text.
        /// Active pairs show "MAX" at full bar, or a fraction, e.g. sum 7 with next threshold 10
        /// gives 0.7 and "7/10".
        /// </summary>
        private void _SetProgressBarLabel(UIProgressBar _progressBarSkill, UILabel _labelSkill, bool active, int viceStarLevelSum)
        {
            if(active)
            {
                int maxViceStarLevelSum = PetConstellationHelper.GetMaxViceStarLevelSum();
                // Reaching the maximum exactly counts as max, so the bar shows full rather than a
                // fraction.
                bool isMax = (viceStarLevelSum >= maxViceStarLevelSum);

                float value = 1.0f;
                string text = "MAX";

                if (!isMax)
                {
                    int nextViceStarLevelSum = PetConstellationHelper.GetNextViceStarLevelSum(viceStarLevelSum);
                    value = viceStarLevelSum / (float)nextViceStarLevelSum;
                    text = viceStarLevelSum.ToString() + "/" + nextViceStarLevelSum.ToString();
                }

                _progressBarSkill.SetValueEx(value);
                _labelSkill.SetTextEx(text);
            }

            _progressBarSkill.SetActiveEx(active);
        }

        /// <summary>
        /// The level sum picks an offset added to the combine-skill id; returns null when no
        /// combine skill matches, which leaves the name empty and the icon unchanged.
        /// </summary>
        private SkillDisplayTemplate _GetSkillTemplate(PetCareerEnum viceStarPetCareer, int viceStarLevelSum)
        {
            int combineSkillIdAdd = PetConstellationHelper.GetCombineSkillIdAdd(viceStarLevelSum);
            ConstellationCombineSkill combineSkill = PetCombineSkillHelper.GetCombineSkill(_MainStarPetCareer, viceStarPetCareer, 1, 1 , combineSkillIdAdd);
            
            if(combineSkill != null)
            {
                return SkillDisplayTemplate.GetSkillDisplayTemplate(combineSkill.combine_skill_id);
            }

            return null;
        }

        private void _OnClickButtonMainStar(GameObject go)
        {
            // Opens the Lua main-star view for this graph's career.
            UIPetConstellationLua.SwitchUIPetConstellationMainStar(true, _MainStarPetCareer);
        }

        private void _OnClickButtonViceStar1(GameObject go)
        {
            _OnClickButtonViceStar(0);
        }

        private void _OnClickButtonViceStar2(GameObject go)
        {
            _OnClickButtonViceStar(1);
        }

        private void _OnClickButtonViceStar3(GameObject go)
        {
            _OnClickButtonViceStar(2);
        }

        private void _OnClickButtonViceStar4(GameObject go)
        {
            _OnClickButtonViceStar(3);
        }


        private void _OnClickButtonViceStar5(GameObject go)
        {
            _OnClickButtonViceStar(4);
        }

        private void _OnClickButtonViceStar6(GameObject go)
        {
            _OnClickButtonViceStar(5);
        }

        /// <summary>
        /// Holds the clicked position while the confirmation box is open, because the box callback
        /// only receives the pressed button.
        /// </summary>
        int _tempViceStarPosition;
        /// <summary>
        /// Exchange mode hands the stored source and this clicked star to Lua. Otherwise an active
        /// star opens its view, and an inactive one asks to activate when talent remains. With no
        /// talent left it shows the level needed for the next talent, or a fixed hint when that
        /// level is not positive.
        /// </summary>
        private void _OnClickButtonViceStar(int viceStarPosition)
        {
            // Read before branching since both message texts format it in.
            string galaxyString = _window.GetGalaxyString(_MainStarPetCareer);

            if (_window.ExchangeMode)
            {
                // 转换模式
                PetCareerEnum mainStarPetCareerExchange = (PetCareerEnum)UIPetConstellationCS.ExchangeMainStarPetCareer;
                int viceStarPositionExchange = UIPetConstellationCS.ExchangeViceStarPosition;
                // Source career and position come from the stored exchange state; target is this
                // graph's career and the clicked position.
                UIPetConstellationLua.SwitchUIPetConstellationViceStarExchange(true,
                                                                    mainStarPetCareerExchange,
                                                                    viceStarPositionExchange,
                                                                    _MainStarPetCareer,
                                                                    viceStarPosition);
            }
            else
            {
                // Uses the flag cached by the last refresh; before any refresh every star counts
                // as inactive.
                bool active = _isViceStarActive[viceStarPosition];
                if (active)
                {
                    // 查看(已激活的)副星
                    UIPetConstellationLua.SwitchUIPetConstellationViceStar(true, _MainStarPetCareer, viceStarPosition);
                }
                else
                {
                    // 激活副星
                    int remainTalentNum = _window.GetRemainTalentNum(_MainStarPetCareer);
                    // Zero or negative remaining talent skips the confirmation and falls through
                    // to the level hint.
                    if (remainTalentNum > 0)
                    {
                        string title = (string)_window.LocaleConfig.pet_constellation_active_vice_star_title;
                        string content = string.Format((string)_window.LocaleConfig.pet_constellation_vice_star_activate, galaxyString);
                        string okButtonText = (string)_window.RoleConfig.enter_text;
                        string cancelButtonText = (string)_window.RoleConfig.cancel_text;
                        // Must be stored before the box opens so the OK callback requests the
                        // right star.
                        this._tempViceStarPosition = viceStarPosition;
                        MessageBox.Show(title, content, okButtonText, cancelButtonText, _OnClickMessageBoxButton, "ButtonPoint3");
                    }
                    else
                    {
                        int levelForNextTalent = PetConstellationHelper.GetHostPlayerLevelForNextTalent(_MainStarPetCareer);
                        if (levelForNextTalent > 0)
                        {
                            // The locale format takes the required player level first and the
                            // galaxy text second.
                            string hint = string.Format((string)_window.LocaleConfig.pet_constellation_vice_star_unactivated, levelForNextTalent, galaxyString);
                            MessageHint.Show(hint);
                        }
                        else
                        {
                            // Used when the helper returns no positive level for the next talent.
                            MessageHint.Show("星点更新中。。。");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only OK sends the activation request for the stored position; any other button does
        /// nothing.
        /// </summary>
        private void _OnClickMessageBoxButton(UIMessageBoxButton button)
        {
            if (button == UIMessageBoxButton.Ok)
            {
                PlayerPetsInfoManager.Instance.RequestPetActiveSpirit(_MainStarPetCareer, _tempViceStarPosition);
            }
        }

        private void _OnClickButtonSkill1(GameObject go)
        {
            _OnClickButtoonSkill(0);
        }

        private void _OnClickButtonSkill2(GameObject go)
        {
            _OnClickButtoonSkill(1);
        }

        private void _OnClickButtonSkill3(GameObject go)
        {
            _OnClickButtoonSkill(2);
        }

        /// <summary>
        /// Asks the tracker, not the data, whether the pair is active. Active opens the peer-skill
        /// view with the pair's two positions, e.g. index 2 gives positions 4 and 5. Inactive shows
        /// a hint naming the skill cached by the last refresh.
        /// </summary>
        private void _OnClickButtoonSkill(int index)
        {
            int combineSkillPosition1 = index * 2;
            int combineSkillPosition2 = index * 2 + 1;

            bool active = _peerSkillUnlock.GetPeerSkillActive(index);
            if (active)
            {
                UIPetConstellationLua.SwitchUIPetConstellationPeerSkill(true, _MainStarPetCareer, combineSkillPosition1, combineSkillPosition2);
            }
            else
            {
                string tipText = string.Format((string)_window.LocaleConfig.pet_constellation_combine_skill_add_activate, _skillNames[index]);
                MessageHint.Show(tipText);
            }
        }

        /// <summary>
        /// Callers pass a pair index 0..2 despite the parameter name; the result is 1 &lt;&lt; that
        /// value.
        /// </summary>
        private PetCareerEnum _GetViceStarPetCareer(int petCareerId)
        {
            return (PetCareerEnum)(1 << petCareerId);
        }

        #region 供 UIPetConstellationGraphWindow 类使用的接口

        /// <summary>
        /// Read by the exchange-mode check and by the peer-skill tracker when it opens the unlock
        /// view.
        /// </summary>
        public PetCareerEnum MainStarPetCareer
        {
            get
            {
                return _MainStarPetCareer;
            }
        }

        #endregion
    }

    /// <summary>
    /// Bottom panel: for three fixed careers shows player and pet combat power gained from the
    /// constellation, and their overall total.
    /// </summary>
    public class UIConstellationGraphBottom
    {
        private UILabel _labelTrueTotalCombatPower;
        private UILabel[] _labelPlayerStat;
        private UILabel[] _labelPetStat;

        private Transform _transform;
        private UIPetConstellationGraphWindow _window;

        private HostPlayerInfo _hostPlayerInfo;
        private HostPlayerPetsInfo _hostPlayerPetsInfo;

        /// <summary>
        /// Running sum filled by the label setters during one refresh; reset at the start of
        /// _Refresh so totals never carry over.
        /// </summary>
        private float _totalCombatPower;

        public UIConstellationGraphBottom(Transform transform, UIPetConstellationGraphWindow window)
        {
            _labelPlayerStat = new UILabel[3];
            _labelPetStat = new UILabel[3];

            _transform = transform;
            _window = window;

            // Each MyConstellationN child holds a player label under PlayerVBoxA2 and a pet label
            // under PetVBoxA2.
            _labelTrueTotalCombatPower = UITools.InitLabel("LabelVTrueNum", _transform, true, true, string.Empty);

            for (int i = 0; i < 3; ++i)
            {
                Transform transformMyConstellation = _transform.DeepFindEx("MyConstellation" + (i + 1));
                Transform transformPlayerVBoxA2 = transformMyConstellation.DeepFindEx("PlayerVBoxA2");
                _labelPlayerStat[i] = UITools.InitLabel("PlayerTextLabel", transformPlayerVBoxA2, true, true, string.Empty);
                Transform transformPetVBoxA2 = transformMyConstellation.DeepFindEx("PetVBoxA2");
                _labelPetStat[i] = UITools.InitLabel("PetTextLabel", transformPetVBoxA2, true, true, string.Empty);
            }

            // The click target is found by the path ButtonLook/LookTextLabel under this panel's
            // transform.
            _window.Register.onClick(_transform, "ButtonLook/LookTextLabel", this._OnClickButtonDetail);
        }

        public void OnDispose()
        {
        }

        public void OnShow()
        {
        }

        public void OnHide()
        {
        }

        public void OnTick(float deltaTime)
        {
        }

        public void Refresh()
        {
            _Refresh();
        }

        public void SetActive(bool active)
        {
            _transform.SetActiveEx(active);
        }

        /// <summary>
        /// Order matters: the total is reset first, then the three careers each add player and pet
        /// power, and only then is the total label written.
        /// </summary>
        private void _Refresh()
        {
            _hostPlayerInfo = _window.hostPlayerInfo;
            _hostPlayerPetsInfo = _window.hostPlayerPetsInfo;

            _totalCombatPower = 0.0f;

            // Careers are fixed to MyConstellation1..3 in the order Wild, Element, Survive.
            _SetPlayerPetCareerLabel(_labelPlayerStat[0], _labelPetStat[0], PetCareerEnum.Wild);
            _SetPlayerPetCareerLabel(_labelPlayerStat[1], _labelPetStat[1], PetCareerEnum.Element);
            _SetPlayerPetCareerLabel(_labelPlayerStat[2], _labelPetStat[2], PetCareerEnum.Survive);

            _SetTrueTotalCombatPowerLabel();
        }

        /// <summary>
        /// Reads the main level and vice levels once and passes the same values to both the player
        /// and pet calculations.
        /// </summary>
        private void _SetPlayerPetCareerLabel(UILabel playerLabel, UILabel petLabel, PetCareerEnum petCareer)
        {
            HostPlayerPetsInfo hostPlayerPetsInfo = _window.hostPlayerPetsInfo;

            ConstellationInfo constellationInfo = hostPlayerPetsInfo.GetConstellationInfo(petCareer);
            int mainStarLevel = constellationInfo.GetMainStarLevel();
            List<int> viceStarLevels = constellationInfo.GetViceStarLevels();

            _SetPlayerLabel(playerLabel, petCareer, mainStarLevel, viceStarLevels);
            _SetPetLabel(petLabel, petCareer, mainStarLevel, viceStarLevels);
        }

        private void _SetPlayerLabel(UILabel playerLabel, PetCareerEnum petCareer, int mainStarLevel, List<int> viceStarLevels)
        {
            // The same levels produce different stat lists depending on whether the target is the
            // player or the pet.
            StatUpList finalStatUpList = PetConstellationHelper.GetFinalStatUpList(CharacterType.Player, petCareer, mainStarLevel, viceStarLevels);

            float totalCombatPower = CombatPowerUtility.GetFinalCombatPowerByStatUpList(CharacterType.Player, finalStatUpList);
            _totalCombatPower += totalCombatPower;
            // "{0:N0}" rounds to a whole number with group separators, e.g. 12345.6 becomes
            // "12,346" under an English culture.
            string totalCombatPowerString = string.Format("{0:N0}", totalCombatPower);

            string text = string.Format((string)_window.LocaleConfig.pet_constellation_combat_player_text, totalCombatPowerString);

            playerLabel.SetTextEx(text);
        }

        private void _SetPetLabel(UILabel petLabel, PetCareerEnum petCareer, int mainStarLevel, List<int> viceStarLevels)
        {
            StatUpList finalStatUpList = PetConstellationHelper.GetFinalStatUpList(CharacterType.Pet, petCareer, mainStarLevel, viceStarLevels);

            // Pet power goes through a constellation-specific helper, unlike player power, which
            // uses the general combat power utility.
            float combatPower = PetConstellationHelper.GetHostPlayerPetsConstellationCPByStatUpList(petCareer, finalStatUpList);
            _totalCombatPower += combatPower;
            string combatPowerString = string.Format("{0:N0}", combatPower);

            string text = string.Format((string)_window.LocaleConfig.pet_constellation_combat_pet_text, combatPowerString);

            petLabel.SetTextEx(text);
        }

        private void _SetTrueTotalCombatPowerLabel()
        {
            string combatPowerString = string.Format("{0:N0}", _totalCombatPower);
            string text = string.Format((string)_window.LocaleConfig.pet_constellation_combat_all_text, combatPowerString);
            _labelTrueTotalCombatPower.SetTextEx(text);
        }

        private void _OnClickButtonDetail(GameObject go)
        {
            UIPetConstellationLua.SwitchUIPetConstellationGraphDetail(true);
        }
    }

    /// <summary>
    /// Tracks the three pairs of one graph. The first report for a pair is only recorded, and the
    /// unlock view opens only when a later report turns the pair from inactive to active.
    /// </summary>
    public class UIConstellationGraphPeerSkill
    {
        /// <summary>
        /// Marks pairs that have had their first report, so opening the window with pairs already
        /// active shows no popup.
        /// </summary>
        bool[] _inited;
        bool[] _active;
        UIConstellationGraph _graph;

        public UIConstellationGraphPeerSkill(UIConstellationGraph graph)
        {
            _inited = new bool[3];
            _active = new bool[3];

            _graph = graph;
        }

        /// <summary>
        /// Out-of-range indices are ignored. Example: first call true only records; a later false
        /// then true opens the unlock view once for positions 2i and 2i+1; active to inactive opens
        /// nothing.
        /// </summary>
        public void SetPeerSkillActive(int i, bool active)
        {
            if(i < 0 || i >= 3)
            {
                return;
            }

            if (!_inited[i])
            {
                _inited[i] = true;
            }
            else
            {
                if(_active[i] != active)
                {
                    if(active)
                    {
                        UIPetConstellationLua.SwitchUIPetConstellationPeerSkillUnlock(true, _graph.MainStarPetCareer, i * 2, i * 2 + 1);
                    }
                }
            }

            // Updated on every call, including the first, so GetPeerSkillActive reflects the
            // latest refresh.
            _active[i] = active;
        }

        /// <summary>
        /// Out-of-range indices, and pairs never reported, read as inactive.
        /// </summary>
        public bool GetPeerSkillActive(int i)
        {
            if (i < 0 || i >= 3)
            {
                return false;
            }

            return _active[i];
        }
    }

    /// <summary>
    /// Top-right panel showing remaining talent points for three careers, cached so the graph
    /// window can look them up by career.
    /// </summary>
    public class UIConstellationGraphRightTop
    {
        UILabel[] _labelStarPoint;

        /// <summary>
        /// Filled only by Refresh; until then every lookup returns 0.
        /// </summary>
        int[] _remainTalentNum;

        Transform _transform;
        UIPetConstellationGraphWindow _window;

        public UIConstellationGraphRightTop(Transform transform, UIPetConstellationGraphWindow window)
        {
            _labelStarPoint = new UILabel[3];
            _remainTalentNum = new int[3];

            _transform = transform;
            _window = window;

            for(int i=0; i<3; ++i)
            {
                Transform transformPoint = _transform.DeepFindEx("Point" + (i + 1));
                _labelStarPoint[i] = UITools.InitLabel("Text", transformPoint);
            }
        }

        public void OnDispose()
        {
        }

        public void OnShow()
        {
        }

        public void OnHide()
        {
        }

        public void OnTick(float deltaTime)
        {
        }

        public void Refresh()
        {
            _Refresh();
        }

        public void SetActive(bool active)
        {
            _transform.SetActiveEx(active);
        }

        private void _Refresh()
        {
            // Bounded by both arrays, so a length mismatch cannot index past either one.
            for(int i=0; i<_labelStarPoint.Length && i<_remainTalentNum.Length; ++i)
            {
                // Slot i holds career 1 << i, the same mapping GetRemainTalentNum uses, with slots
                // 0, 1, 2 for Wild, Element, Survive.
                PetCareerEnum petCareer = (PetCareerEnum)(1 << i);

                _remainTalentNum[i] = PetConstellationHelper.GetHostPlayerRemainTalentNum(petCareer);

                _labelStarPoint[i].SetTextEx(_remainTalentNum[i].ToString());
            }
        }

        /// <summary>
        /// Ignores both arguments and simply reruns Refresh.
        /// </summary>
        private void _HandleOnRefresh(HostPlayerPetsInfo arg1, IBean arg2)
        {
            Refresh();
        }

        /// <summary>
        /// Any career other than the three listed returns 0.
        /// </summary>
        public int GetRemainTalentNum(PetCareerEnum petCareer)
        {
            int remainTalentNum = 0;
            switch(petCareer)
            {
                case PetCareerEnum.Wild: { remainTalentNum = _remainTalentNum[0]; break; }
                case PetCareerEnum.Element: { remainTalentNum = _remainTalentNum[1]; break; }
                case PetCareerEnum.Survive: { remainTalentNum = _remainTalentNum[2]; break; }
            }

            return remainTalentNum;
        }
    }

    /// <summary>
    /// Wraps a Lua object made by the UIPetDetailWindow class so this window can show the shared
    /// top bar.
    /// </summary>
    [Wrappable]
    public class UIConstellationGraphTop
    {
        private LuaTable _luaPetDetailTop;
        private UIPetConstellationGraphWindow _window;

        public UIConstellationGraphTop(UIPetConstellationGraphWindow window)
        {
            _window = window;

            // Loading the package returns a function; calling it with the class name gives the
            // class table, whose New builds the instance.
            LuaFunction luaFunc = LuaManager.Instance.GetLuaFunction("package.UIPetDetailWindow");
            LuaTable luaTable = luaFunc.CallFunc("UIPetDetailWindow").GetObject() as LuaTable;
            LuaFunction luaFuncCtor = luaTable.GetFunction("New");

            // The instance is built on the window's transform, and all later calls go through this
            // table.
            _luaPetDetailTop = luaFuncCtor.CallFunc(_window.transform).GetObject() as LuaTable;
        }

        public void AttachTopDisplay()
        {
            // Passes the Lua table as its own self plus this object as the second argument.
            _luaPetDetailTop.GetFunction("AttachTopDisplay").CallAction(_luaPetDetailTop, this);
        }

        public void DetachTopDisplay()
        {
            // Only the Lua table is passed, so detaching needs no reference back to this object.
            _luaPetDetailTop.GetFunction("DetachTopDisplay").CallAction(_luaPetDetailTop);
        }

        public string getTopCommonKey()
        {
            // The window's GameObject name serves as the key.
            return _window.name;
        }

        public void onAttachTopDisplay()
        {
        }

        public void onClickExitButton()
        {
            // Exit on the top bar closes the whole graph window.
            _window.CloseWindow();
        }
    }
}
