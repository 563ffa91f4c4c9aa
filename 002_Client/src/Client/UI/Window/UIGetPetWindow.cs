/*
 * Presents the screen shown when a pet is obtained. On show it takes the pet and the new flag from
 * UIGetPetController. It fills the name, description, career and super markers, starts the pet
 * demo and makes the separately loaded share window visible; hiding stops the demo and hides the
 * share window. For a new pet a background click closes the window. For an owned pet the click
 * swaps the main panel for the nested UIGetHadPet panel, which shows the pieces granted instead,
 * and a click there closes the window. _isShowDemoRoom keeps the demo's OnShow and OnHide calls
 * paired.
 */
using Unique;
using Unique.UIEngine;
using UnityEngine;
using Client.UI;
using Client.UI.Controller;

namespace Client.UI.Window
{
    public class UIGetPetWindow : UIWindow<UIGetPetWindow, UIGetPetController>
    {
        /// <summary>
        /// Nested pieces panel; it is built with the window but wired to its nodes only in
        /// _InitialiseImpl.
        /// </summary>
        private UIGetHadPet _getHadPet;

        /// <summary>
        /// Pet and new flag from the last ShowPet; the background click reads them to choose
        /// between closing and showing the pieces panel.
        /// </summary>
        SinglePetInfo _petinfo;

        bool _isNewPet;

        #region 获得宠物展示面板
        private UISprite _careerSprite;
        private UILabel _contentLabel;
        private UILabel _nameLabel;
        private UISprite _superSprite;
        private Transform _superTransform;
        private UILabel _tipLabel;

        /// <summary>
        /// Root of the main panel and the search root for its click target and tip labels.
        /// </summary>
        private Transform _panelRoot;

        private UIPetDemoDisplay _petDemoDisplay;

        private Animator _rootAnimator;

        #endregion

        /// <summary>
        /// True between a _ShowDemoRoom and the matching _HideDemoRoom, so the demo is not started
        /// twice or stopped while idle.
        /// </summary>
        private bool _isShowDemoRoom = false;


        public UIGetPetWindow()
        {
            _getHadPet = new UIGetHadPet();
        }

        protected override void _InitialiseImpl()
        {
            _panelRoot = transform.DeepFindEx("PanelRoot");
            _rootAnimator = _panelRoot.GetComponent<Animator>();
            // Clicks on the SelfFeedback texture under PanelRoot close the screen or move on to
            // the pieces panel; the pieces panel registers its own SelfFeedback under a different
            // root.
            _RegisterControlEvent<UITexture>(UIEventType.onClick, "SelfFeedback", _OnClickBackground, _panelRoot);

            var uiLocaleConfig = Metadata.MetadataManager.Instance.GetConfig<Metadata.UIPetLocaleConfig>(false);
            // The name tip label is only cleared here and not kept.
            UITools.InitLabel("TipNameLabel", _panelRoot, true, true, "");
            // The tip starts with the success text; ShowPet overwrites it for each pet.
            _tipLabel = UITools.InitLabel("TipLabel", _panelRoot, true, true, uiLocaleConfig.pet_get_success);

            var infoTrans = _panelRoot.DeepFindEx("Label_Window"); 
            _careerSprite = UITools.InitSprite("Label_Set_Career", infoTrans, true);
            _contentLabel = UITools.InitLabel("Label_Set_HideDesc", infoTrans, true, true, string.Empty);
            _nameLabel = UITools.InitLabel("Label_NameTips", infoTrans, true, true);
            _superSprite = UITools.InitSprite("Label_Super", infoTrans, true);
            // Found from the window root, unlike the labels and sprites above, which are found
            // under Label_Window.
            _superTransform = transform.DeepFindEx("SuperTransform");

            var demoTrans = infoTrans.DeepFindEx("DemoTrans");
            _petDemoDisplay = new UIPetDemoDisplay(demoTrans);
            // This must run before the first ShowPet, which calls _getHadPet.Hide.
            _getHadPet.Init(transform, this);
            // The share window is loaded once at initialisation and made visible in the load
            // callback; the show and hide hooks below only toggle it.
            UIControllerManager.Instance.LoadUI<UIGetPetShareController>(controller =>
            {
                controller.Visible = true;
            });
        }

        /// <summary>
        /// Drops the references to the info widgets; the panel root, animator, demo display and
        /// pieces panel are left as they are.
        /// </summary>
        protected override void _DisposeImpl()
        {
            _careerSprite = null;
            _contentLabel = null;
            _nameLabel = null;
            _superSprite = null;
            _superTransform = null;
        }

        protected override void _OnShowImpl()
        {
            // The data comes from the controller, so it has to be set there before the window is
            // shown.
            ShowPet(_controller.showpetinfo, _controller.isNewPet);
            var shareController = UIControllerManager.Instance.GetController<UIGetPetShareController>();
            shareController.setVisible(true);
        }

        protected override void _OnHideImpl()
        {
            // Stops the demo only if it is running, so hiding after a background click has already
            // stopped it does nothing more.
            _HideDemoRoom();
            var shareController = UIControllerManager.Instance.GetController<UIGetPetShareController>();
            shareController.setVisible(false);
        }

        public void ShowPet(SinglePetInfo petinfo, bool isNewPet)
        {
            // A null pet leaves the window showing whatever it showed before.
            if (petinfo == null)
            {
                return;
            }

            // Re-enables the main panel, which a background click may have hidden, replays its
            // intro animation and hides a previous pet's pieces panel.
            _panelRoot.SetActiveEx(true);
            _rootAnimator.Play("TempActiveSelfShow");
            _getHadPet.Hide();
            _petinfo = petinfo;
            _isNewPet = isNewPet;
            var uiLocaleConfig = Metadata.MetadataManager.Instance.GetConfig<Metadata.UIPetLocaleConfig>(false);
            
            if (isNewPet)
            {
                _tipLabel.SetTextEx(uiLocaleConfig.pet_get_success);
            }
            else
            {

                // For an owned pet the tip explains what the duplicate turns into; without a
                // template the tip keeps its previous text.
                Metadata.PetTemplate petTemp = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetTemplate>(petinfo.PetId);
                if (petTemp != null)
                {
                    PetPieces cardPieces         = PetPiecesManager.Instance.GetPetCardItem(petinfo.PetId);
                    float petPieceRate           = PetDecomposeHelper.GetDecomposePetPiece2GenPieceRate(petinfo.PetId);
                    // A pet at or above max star converts its card pieces to general pieces: 30
                    // pieces at rate 0.5 gives 15, and the cast to int drops any fraction.
                    if (petinfo.Detail != null && petinfo.Detail.star >= PetCfg.PetStarMax)
                    {
                        float generalPieceNum = cardPieces.pieces_num * petPieceRate;
                        _tipLabel.SetTextEx(string.Format(uiLocaleConfig.pet_get_owned_max, petinfo.PetName, (int)generalPieceNum));
                    }
                    else
                    {
                        int cardCount        = cardPieces.pieces_num;
                        // The rare format receives the pet name as arguments 0, 1 and 3 and the
                        // card count as argument 2.
                        _tipLabel.SetTextEx(string.Format(uiLocaleConfig.pet_get_owned_rare, petinfo.PetName, petinfo.PetName,
                                                 cardCount, petinfo.PetName));
                    }
                }
                
            }

            // Runs after _petinfo is assigned, because the demo reads that field and not the
            // parameter.
            _ShowDemoRoom();

            var petSystemConfig = Metadata.MetadataManager.Instance.GetConfig<Metadata.PetSystemConfig>(false);
            Metadata.PetTemplate.LabelGroup labelGroup = petinfo.Template.label_group;

            // As on the pet brief: description1 in the configured orange color, closed with [-],
            // then description2 on a new line uncolored.
            _contentLabel.SetTextEx(string.Format("[{1}]{0}[-]\n{2}", labelGroup.description1, petSystemConfig.orange, labelGroup.description2));
            // quality indexes quality_colors from 1; with too few colors the name is shown plain.
            if (petSystemConfig.quality_colors != null && petSystemConfig.quality_colors.Count >= petinfo.quality)
            {
                _nameLabel.SetTextEx(string.Format("[{0}]{1}[-]", petSystemConfig.quality_colors[petinfo.quality - 1], petinfo.PetName));
            }
            else
            {
                _nameLabel.SetTextEx(petinfo.PetName);
            }
            // pet_career is cast to PetCareerEnum to pick the career icon.
            var careerResetType = (PetCareerEnum)petinfo.Template.pet_career;
            _careerSprite.SetSpriteNameEx(UIPetUtility.GetPetCareerSpriteName(careerResetType));
            
            bool showSuper = petinfo.resourceTemplate.show_super;
            
            if (_superSprite != null)
            {
                _superSprite.SetActiveEx(showSuper);
            }
            if (_superTransform != null)
            {
                // Hiding first and showing only when needed leaves the transform active exactly
                // when show_super is true.
                _superTransform.SetActiveEx(false);
                if (showSuper)
                {
                    _superTransform.SetActiveEx(true);
                }
            }
        }

        /// <summary>
        /// Shared close path for the main panel's click on a new pet and for the pieces panel's
        /// click.
        /// </summary>
        public void CloseUIGetPet()
        {
            _controller.Visible = false;
        }

        #region 事件

        // 关闭界面
        private void _OnClickBackground(GameObject go)
        {
            // A new pet closes at once; an owned pet first shows the pieces gained, and a click on
            // that panel closes the window.
            if (_isNewPet)
            {
                CloseUIGetPet();
            }
            else
            {
                // The demo is stopped here as well, so it does not keep running behind the pieces
                // panel.
                _panelRoot.SetActiveEx(false);
                _getHadPet.Show(_petinfo);
                _HideDemoRoom();
            }
        }

        #endregion
        #region 展示demo

        private void _ShowDemoRoom()
        {
            // Stops a running demo first, so that each OnShow follows an OnHide.
            if (_isShowDemoRoom)
            {
                _HideDemoRoom();
            }

            _petDemoDisplay.OnShow(_petinfo);

            _isShowDemoRoom = true;
        }

        private void _HideDemoRoom()
        {
            if (!_isShowDemoRoom)
            {
                return;
            }

            _petDemoDisplay.OnHide();

            _isShowDemoRoom = false;
        }


        #endregion


        /// <summary>
        /// Pieces panel for an already owned pet. Under SelfRoot it shows the icon, name and amount
        /// of the pieces granted plus the current stock, and it plays quality effects after its
        /// scale tween ends.
        /// </summary>
        public class UIGetHadPet
        {
            private UIGetPetWindow _host;

            Transform _panelRoot;

            UILabel _countLabel;

            private Transform _hintTrans;

            private UILabel _currentCommonPiecesLabel;
            UITextureDisplay _iconTexDisplay;

            UILabel _numLabel;

            TweenScale _panelTween;

            /// <summary>
            /// Stored by _setGFX and read when the scale tween finishes to decide which effects to
            /// show.
            /// </summary>
            StockItemQuality _petPieceQuality;

            private Transform _gfx;
            private Transform _gfxExplode;

            public void Init(Transform transform,UIGetPetWindow host)
            {
                _host = host;
                // Its nodes are found under SelfRoot, except Fragment_Hint, which is looked up
                // from the window root.
                _panelRoot = transform.DeepFindEx("SelfRoot");

                _countLabel = UITools.InitLabel("Label_Set_Unlock", _panelRoot,true,false);

                _hintTrans = transform.DeepFindEx("Fragment_Hint");
                _currentCommonPiecesLabel = UITools.InitLabel("CurrentCommonPiecesLabel",_panelRoot,true,false);

                UITexture iconTexture = UITools.InitTexture("IconTexture", _panelRoot, true);
                _iconTexDisplay = new UITextureDisplay(iconTexture);

                _numLabel = UITools.InitLabel("Label_Set_Range", _panelRoot,true,false);

                // Registered through the host window's event system, with this panel's handler as
                // the callback.
                _host._RegisterControlEvent<UISprite>(UIEventType.onClick, "SelfFeedback", _OnClickBackground, _panelRoot);
                _panelTween = _panelRoot.DeepFindEx("FragmentTween").GetComponent<TweenScale>();
                // The tween's finish callback is where the effects are turned on; with no
                // TweenScale component the callback is not set.
                if (null != _panelTween)
                {
                    _panelTween.SetOnFinished(_OnTweenScaleFinished);
                }

                _gfx = _panelRoot.DeepFindEx("GFX");
                _gfxExplode = _panelRoot.DeepFindEx("GFX_Pet_Dismantle");
            }



            public void Dispose()
            {
                _iconTexDisplay.Clear();
            }

            public void Show(SinglePetInfo petinfo)
            {
                // Restarts the scale tween from its beginning on each show, so the finish callback
                // runs again for every pet.
                _panelRoot.SetActiveEx(true);
                _panelTween.ResetToBeginningEx();
                _panelTween.PlayForwardEx();

                // A max-star pet's pieces are shown as general pieces; any other pet's as its own
                // card pieces.
                if (petinfo.IsMaxStar)
                {
                    _SetChangeCommonPiecesInfo(petinfo);
                }
                else
                {
                    _SetChangeRareCardPiecesInfo(petinfo);
                }
            }

            void _SetChangeCommonPiecesInfo(SinglePetInfo petinfo)
            {
                int generalPiecesItemId  = PetPiecesManager.Instance.GeneralPiecesItemId;
                PetPieces cardPieces         = PetPiecesManager.Instance.GetPetCardItem(petinfo.PetId); 
                float petPieceRate           = PetDecomposeHelper.GetDecomposePetPiece2GenPieceRate(petinfo.PetId);
                // Same conversion as the main tip, e.g. 30 × 0.5 = 15, but it stays a float here,
                // so a fractional result shows its decimals in both labels.
                float generalPieceNum        = cardPieces.pieces_num * petPieceRate;

                var itemTemp                 = Metadata.ItemBaseTemplate.GetTemplate(generalPiecesItemId);

                var uiLocaleConfig           = Metadata.MetadataManager.Instance.GetConfig<Metadata.UIPetLocaleConfig>(false);
                _countLabel.SetTextEx(string.Format("{0} +{1}", itemTemp.name, generalPieceNum));
                _numLabel.SetTextEx(generalPieceNum.ToString());
                _iconTexDisplay.LoadEx(itemTemp, false);
                // Current stock is the bag's general pieces, and the fragment hint is shown only
                // in this branch.
                _currentCommonPiecesLabel.SetTextEx(string.Format(uiLocaleConfig.pet_current_pieces, itemTemp.name, PetPiecesManager.Instance.GetBagGeneralPiecesNum()));
                _hintTrans.SetActiveEx(true);

                _setGFX(itemTemp.GetQuality());
            }

            void _SetChangeRareCardPiecesInfo(SinglePetInfo petinfo)
            {
                PetPieces cardPieces         = PetPiecesManager.Instance.GetPetCardItem(petinfo.PetId);
                int cardCount                = cardPieces.pieces_num;
                // Icon and name come from the pet's own piece item, and the current stock comes
                // from the pet's PiecesNum.
                var itemTemp                 = Metadata.ItemBaseTemplate.GetTemplate(PetPiecesManager.Instance.GetPetPieceItem(petinfo.PetId).item_id);

                var uiLocaleConfig           = Metadata.MetadataManager.Instance.GetConfig<Metadata.UIPetLocaleConfig>(false);
                _countLabel.SetTextEx(string.Format("{0} +{1}", itemTemp.name, cardCount));
                _numLabel.SetTextEx(cardCount.ToString());
                _iconTexDisplay.LoadEx(itemTemp, false);
                _currentCommonPiecesLabel.SetTextEx(string.Format(uiLocaleConfig.pet_current_pieces, itemTemp.name, petinfo.PiecesNum));
                // The fragment hint is hidden for card pieces.
                _hintTrans.SetActiveEx(false);

                _setGFX(itemTemp.GetQuality());
            }

            public void Hide()
            {
                _panelRoot.SetActiveEx(false);
                // Both effect objects are turned off as well, so a previous pet's effects do not
                // remain.
                _gfx.SetActiveEx(false);
                _gfxExplode.SetActiveEx(false);
            }

            #region 事件

            // 关闭界面
            void _OnClickBackground(GameObject go)
            {
                _host.CloseUIGetPet();
            }

            #endregion

            void _setGFX(StockItemQuality quality)
            {
                // Effects are reset to off on every fill; they come back only when the tween ends.
                _petPieceQuality = quality;
                _gfx.SetActiveEx(false);
                _gfxExplode.SetActiveEx(false);
            }

            void _OnTweenScaleFinished()
            {
                // Only purple, orange and red pieces get the coloured effect; the explode effect
                // below is shown for every quality.
                if (_petPieceQuality == StockItemQuality.Purple ||
                    _petPieceQuality == StockItemQuality.Orange ||
                    _petPieceQuality == StockItemQuality.Red)
                {
                    _gfx.SetActiveEx(true);

                    var config = Metadata.MetadataManager.Instance.GetConfig<Metadata.ClientConfig>(false);
                    if (config != null)
                    {
                        // The quality's integer value indexes ClientConfig.qualityColors.
                        var color = config.qualityColors[(int)_petPieceQuality];

                        // Passing true includes inactive children, so every particle system under
                        // GFX is recoloured.
                        var psArray = _gfx.GetComponentsInChildren<ParticleSystem>(true);
                        if (psArray != null)
                        {
                            for (var i = 0; i < psArray.Length; ++i)
                            {
                                if (null != psArray[i])
                                {
                                    psArray[i].startColor = color;
                                }
                            }
                        }
                    }
                }
                _gfxExplode.SetActiveEx(true);
            }



        }
    }
}
