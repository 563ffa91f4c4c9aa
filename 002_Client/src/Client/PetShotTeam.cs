/*
 * Runs one team panel of the pet HUD: two pet slots, a health bar, two spell buttons, and a button
 * that requests a manual switch to this team. The team holds its two PetUnits and subscribes to
 * their death and data-rebuild events. These events, and requests from outside, set a refresh flag
 * that OnTick handles once per frame. A refresh re-reads the units from the player's pit, then
 * derives from the pit whether the panel is expanded and whether its two pets are swapped. It
 * plays the expand or twist animation only when that state changes. Each tick also updates the
 * cooldown fill, the health bar and the end of the twist animation.
 */
namespace Client
{
    using Client.Character;
    using Client.StageUnits;
    using Unique;
    using Unique.StageUnits;
    using Unique.UIEngine;
    using UnityEngine;

    public class PetShotTeam
    {
        /// <summary>
        /// Set by OnRefresh and the pet event handlers, and consumed by OnTick, so many requests
        /// within one frame cause only one rebuild.
        /// </summary>
        private bool _refresh;

        // 伸缩
        private bool _isTwist;
        /// <summary>
        /// Last alpha applied to the health bar. It starts at 0, so the first real value is always
        /// applied.
        /// </summary>
        private float _tempAlpha;

        private UnityEngine.Animation _animationExpand;
        /// <summary>
        /// Last expand state played. It starts true, so a first request to expand plays nothing,
        /// while a first request to collapse plays the animation.
        /// </summary>
        private bool _tempExpand;

        // 飘转
        private UnityEngine.Animation _animationTwist;
        /// <summary>
        /// Last twist state played; starts false.
        /// </summary>
        private bool _tempTwist;
        /// <summary>
        /// True while the twist clip plays, so _TickTwist can detect its end and snap the panel
        /// back.
        /// </summary>
        private bool _tickingTwist;

        // 队伍逻辑相关
        private int _teamId;
        /// <summary>
        /// Index 0 or 1 into _petUnit, copied from the pit each tick by _TickBloodBar.
        /// </summary>
        private int _currentPetOrder;

        private PlayerUnit _playerUnit;
        // 两个出战宠物
        private PetUnit[] _petUnit;
        private Pet[] _petChracter;
        /// <summary>
        /// Per slot, whether this team's handlers are attached to that unit, so they are added once
        /// and removed only when attached.
        /// </summary>
        private bool[] _refPetUnit;

        // UI相关
        private Transform _transform;

        private PetShotMain _petShotMain;
        private PetShotVice _petShotVice;

        private UISlider _sliderPetProgress;

        private UIFightPet_SpellControl _petSpellCtrl;

        public PetShotTeam(Transform transform, UIFightPetWindow window, HostPlayerPetShotGroup petShotGroup, int teamId)
        {
            this._tempExpand = true;
            this._petUnit = new PetUnit[2];
            this._petChracter = new Pet[2];
            this._refPetUnit = new bool[2];
            this._transform = transform;
            this._teamId = teamId;

            this._petSpellCtrl = new UIFightPet_SpellControl();
            this._petSpellCtrl.InitSpellItems(transform.DeepFindEx("Spell"));

            this._sliderPetProgress = UITools.InitWidget<UISlider>("SliderPetProgress", this._transform, true);

            // The expand animation component is looked up by the team transform's own name, and
            // the twist one by the child named Twist.
            this._animationExpand = UITools.InitWidget<UnityEngine.Animation>(transform.name, transform, true);
            this._animationTwist = UITools.InitWidget<UnityEngine.Animation>("Twist", transform, true);

            Transform petShotsTrans = this._transform.DeepFindEx("Twist");
            // Main and vice slots are only created when a Twist child exists. Later methods use
            // _petShotMain and _petShotVice without null checks, so the layout needs this child.
            if (petShotsTrans != null)
            {
                Transform petShotMainTrans = petShotsTrans.DeepFindEx("PetShotMainContent");
                this._petShotMain = new PetShotMain(petShotMainTrans, window);

                Transform petShotViceTrans = petShotsTrans.DeepFindEx("PetShotViceContent");
                this._petShotVice = new PetShotVice(petShotViceTrans, window);
            }

            window.Register.onClick(this._transform, "ButtonPetTeam", this._OnClickButtonPetTeam);
        }

        public void OnDispose()
        {
            this._petShotMain.OnDispose();
            this._petShotVice.OnDispose();

            this._petSpellCtrl.OnDispose();
        }

        public void OnShow(PlayerUnit playerUnit)
        {
            this._sliderPetProgress.transform.SetActiveEx(true);

            this._playerUnit = playerUnit;

            this._petSpellCtrl.OnShow(this._teamId);
            // This only schedules the rebuild. Slots and animations update on the next OnTick,
            // which reads the _playerUnit set above.
            this.OnRefresh();
        }

        public void OnHide()
        {
            this._RemoveRefPetUnit();
            this._ClearPetUnitAndPet();

            this._petShotMain.OnHide();
            this._petShotVice.OnHide();
        }

        public void OnTick(float deltaTime)
        {
            // 刷新出战宠物显示
            if (this._refresh)
            {
                // The rebuild runs before the other tick steps, so the health bar below reads the
                // freshly found units.
                this._OnRefresh();
                this._refresh = false;
            }
            // 伸缩
            this._TickCoolDown();
            this._TickBloodBar();
            // 反转
            this._TickTwist();
            this._petSpellCtrl.Tick(deltaTime);
        }

        // 强制刷新状态
        public void OnRefresh()
        {
            this._refresh = true;
        }

        public void OnPetSwitch(bool chosen)
        {
            // Expands the team when chosen and collapses it otherwise. The twist is only requested
            // toward true here, never toward false.
            this.SetPetExpand(chosen);
            if(chosen)
            {
                this.SetPetTwist(chosen);
            }
        }

        private void _OnClickButtonPetTeam(GameObject go)
        {
            PetSwitchTools.SwitchPetManually(this._teamId);
        }

        private void _WriteLog()
        {
            string pet1Name = this._petChracter[0] == null ? "null" : this._petChracter[0].singlePetInfo.PetName;
            string pet2Name = this._petChracter[1] == null ? "null" : this._petChracter[1].singlePetInfo.PetName;
            string log = string.Format("队伍{0} expand={1}, twist={2}, pet1={3}, pet2={4}", this._teamId, this._tempExpand, this._tempTwist, pet1Name, pet2Name);
            Console.Error.WriteLine(log);
        }

        // 刷新出战宠物显示
        private void _OnRefresh()
        {
            // Handlers are detached from the old units before the arrays are cleared, because
            // afterwards those units could no longer be reached.
            this._RemoveRefPetUnit();
            this._ClearPetUnitAndPet();
            this._FindPetUnitAndPet();
            this._AddRefPetUnit();
            // Layout and animations are derived after the new units are in place, since
            // _GetExpandTwist checks their liveness.
            this._AutoSetPetExpandAndTwist();
            this._petSpellCtrl.Refresh();
        }

        // 事件注销
        private void _RemoveRefPetUnit()
        {
            for (int i = 0; i < 2; i++)
            {
                if (this._petUnit[i] != null)
                {
                    if (this._refPetUnit[i])
                    {
                        this._petUnit[i].AfterPetDie -= this._HandleOnPetDie;
                        this._petUnit[i].OnRebuildPetData -= this._HandleOnRebuildPetData;
                        this._refPetUnit[i] = false;
                    }
                }
                else
                {
                    // A missing unit cannot hold a handler, so the flag is reset.
                    this._refPetUnit[i] = false;
                }
            }
        }

        // 宠物数据
        private void _AddRefPetUnit()
        {
            for (int i = 0; i < 2; i++)
            {
                if (this._petUnit[i] != null && !this._refPetUnit[i])
                {
                    this._petUnit[i].AfterPetDie += this._HandleOnPetDie;
                    this._petUnit[i].OnRebuildPetData += this._HandleOnRebuildPetData;
                    this._refPetUnit[i] = true;
                }
            }
        }

        private void _FindPetUnitAndPet()
        {
            // 逻辑宠物
            for (int i = 0; i < 2; i++)
            {
                // Slot i holds the pet at order i in this team. _petChracter[i] stays null for an
                // empty slot because _ClearPetUnitAndPet ran first.
                this._petUnit[i] = this._playerUnit.pit.GetPetUnit(this._teamId, i);
                if (this._petUnit[i] != null)
                {
                    this._petChracter[i] = this._petUnit[i].GetCharacter() as Pet;
                }
            }
        }

        private void _ClearPetUnitAndPet()
        {
            for (int i = 0; i < 2; i++)
            {
                this._petUnit[i] = null;
                this._petChracter[i] = null;
            }
        }

        /// <summary>
        /// Chooses which unit each half shows. Not twisted: main shows _petUnit[0] and vice shows
        /// _petUnit[1]. Twisted: main shows _petUnit[1] and vice shows _petUnit[0].
        /// </summary>
        private void _OnMiniRefresh(bool isTwist)
        {
            int indexMain = isTwist ? 1 : 0;
            int indexVice = isTwist ? 0 : 1;
            this._petShotMain.OnRefresh(this._petUnit[indexMain]);
            this._petShotVice.OnRefresh(this._petUnit[indexVice]);
        }

        // 自动设置宠物伸缩
        private void _AutoSetPetExpandAndTwist()
        {
            bool isExpand;
            bool isTwist;
            this._GetExpandTwist(out isExpand, out isTwist);
            // Stored for _AfterTwist, which applies this layout once the twist clip ends.
            this._isTwist = isTwist;
            // The slots first show the layout of the pit's current order, before any animation
            // plays.
            this._BeforeTwist();
            this.SetPetExpand(isExpand);
            this.SetPetTwist(isTwist);
        }

        private void _GetExpandTwist(out bool isExpand, out bool isTwist)
        {
            // 默认关闭
            isExpand = false;
            isTwist = false;
            // 伸缩(如果存活宠物色目此队伍有一只存活宠物，就展开)
            Pit pit = this._playerUnit.pit;
            // The pet about to come in takes priority. The pet on the field is used only when the
            // incoming id is 0 or less.
            int petCharacterId = pit.ComePetCharacterId;
            // 沒有将要上场的宠物，找在场的
            if (petCharacterId <= 0)
            {
                petCharacterId = pit.CurrentPetCharacterId;
            }
            int teamId;
            int order;
            // The return value is not checked, so teamId and order hold whatever the pit writes
            // for an id that is in no team.
            pit.GetTeamIdOrder(petCharacterId, out teamId, out order);
            // Example: the incoming pet is in team 1 at order 1, and this is team 1. If either
            // slot's unit is valid and not dead, the panel expands and is twisted. For team 0 in
            // the same case, the panel stays collapsed and is twisted only if the pit's current
            // order for team 0 is 1.
            if (this._teamId == teamId)
            {
                bool livePet1 = this._petUnit[0] != null && this._petUnit[0].Valid && !this._petUnit[0].IsDead;
                bool livePet2 = this._petUnit[1] != null && this._petUnit[1].Valid && !this._petUnit[1].IsDead;
                if (livePet1 || livePet2)
                {
                    isExpand = true;
                }
            }
            // 反转
            if (this._teamId == teamId)
            {
                if (order == 1)
                {
                    isTwist = true;
                }
            }
            else
            {
                if (pit.CurrentPetOrders[this._teamId] == 1)
                {
                    isTwist = true;
                }
            }
        }

        private void _HandleOnPetDie(int petCharacterId)
        {
            this.OnRefresh();
        }

        private void _HandleOnRebuildPetData(int petCharacterId)
        {
            this.OnRefresh();
        }

        private void _TickCoolDown()
        {
            float normalized = PetSwitchTools.SwitchPetCdNormalized;
            this._petShotMain.fillAmount = normalized;
            this._petShotVice.fillAmount = normalized;
        }

        private void _TickBloodBar()
        {
            if (this._playerUnit == null)
            {
                return;
            }
            // The order must be 0 or 1, because it indexes the two-element slot array.
            this._currentPetOrder = this._playerUnit.pit.CurrentPetOrders[this._teamId];
            PetUnit petUnit = this._petUnit[this._currentPetOrder];
            if (petUnit != null)
            {
                Pet pet = petUnit.GetCharacter() as Pet;
                if (pet != null && pet.singlePetInfo != null)
                {
                    RangeAttributeVariable hp = pet.GetCharacterData().HealthPoint;
                    // The bar shows current health over maximum health for the pet in the team's
                    // current slot.
                    this._sliderPetProgress.SetValueEx(hp.Value / hp.Max);
                    // Half alpha when the pet is not active or its unit is frozen; full alpha
                    // otherwise.
                    bool isActive = pet.IsActive() && !petUnit.Freeze;
                    float alpha = isActive ? 1f : 0.5f;
                    this._SetBloodBarAlpha(alpha);
                    return;
                }
            }
            // An empty slot or missing pet info empties the bar and leaves its alpha as it was.
            this._sliderPetProgress.SetValueEx(0);
        }

        private void _SetBloodBarAlpha(float alpha)
        {
            // Comparing against the cached value keeps the forced re-activation below from running
            // every tick.
            if (this._tempAlpha != alpha)
            {
                this._tempAlpha = alpha;
                this._sliderPetProgress.alpha = this._tempAlpha;

                // 强制重刷一次
                this._sliderPetProgress.SetActiveEx(false);
                this._sliderPetProgress.SetActiveEx(true);
            }
        }

        // 伸缩
        public void SetPetExpand(bool expand)
        {
            if (this._tempExpand != expand)
            {
                this._PlayExpand(expand);
                this._tempExpand = expand;
            }
        }

        // 伸缩播放
        private void _PlayExpand(bool forward)
        {
            // Expanding plays Fight_Pet_Expand at speed -1, and collapsing plays it at speed 1.
            float speed = -1;
            if (forward == false)
            {
                speed = 1;
            }
            this._animationExpand.GetComponent<UnityEngine.Animation>()["Fight_Pet_Expand"].speed = speed;
            this._animationExpand.Play();
        }

        // 飘转
        public void SetPetTwist(bool twist)
        {
            if (this._tempTwist != twist)
            {
                this._PlayTwist(twist);
                this._tempTwist = twist;
            }
        }

        // 飘转播放
        private void _PlayTwist(bool forward)
        {
            // The clip plays forward for either value; the final layout comes from _isTwist in
            // _AfterTwist.
            this._animationTwist.Play("Fight_Pet_Translate");
            this._tickingTwist = true;
        }

        private void _TickTwist()
        {
            if (this._tickingTwist)
            {
                // Once the clip stops, the panel snaps back to its start pose and the slots are
                // rebound. The visible swap therefore comes from the changed content, not from the
                // transform.
                if (!this._animationTwist.isPlaying)
                {
                    this._ResetTwist();
                    this._tickingTwist = false;
                }
                return;
            }
        }

        private void _ResetTwist()
        {
            // Plays, rewinds, enables and samples the clip to apply its first frame at once, then
            // disables the state so it does not advance further.
            this._animationTwist.Play("Fight_Pet_Translate");
            this._animationTwist["Fight_Pet_Translate"].time = 0f; // 为0时ui位置跑到右侧
            this._animationTwist["Fight_Pet_Translate"].enabled = true;
            this._animationTwist.Sample();
            this._animationTwist["Fight_Pet_Translate"].enabled = false;
            this._AfterTwist();
        }

        private void _BeforeTwist()
        {
            Pit pit = this._playerUnit.pit;
            // 游戏逻辑统一使用下标1标识前排，下标0标识后排
            bool backFrontsVice = pit.CurrentPetOrders[this._teamId] == 1;
            // With order 1 in the pit, the pets are shown swapped.
            this._OnMiniRefresh(backFrontsVice);
        }

        private void _AfterTwist()
        {
            bool isTwist = this._isTwist;
            this._OnMiniRefresh(isTwist);
        }

        /// <summary>
        /// Forwards the fill to both halves, as _TickCoolDown does each tick.
        /// </summary>
        public float fillAmount
        {
            set
            {
                this._petShotMain.fillAmount = value;
                this._petShotVice.fillAmount = value;
            }
        }
    }
}
