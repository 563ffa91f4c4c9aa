/*
 * Shows a compact card for the pet the pet manager currently focuses. On initialise it binds the
 * icon, career, star and text widgets under the window's transform and hooks the close sprite;
 * every show or outside Refresh call re-reads the focused pet and fills those widgets. Closing
 * goes back through the Lua pet-detail wrapper rather than hiding the window here. A second class
 * wraps a Lua-side detail top bar: its constructor requires the Lua module and builds an instance
 * from the detail window's transform, and the Lua side calls back into its lowercase methods for a
 * key, an attach notice and an exit click.
 */
using UnityEngine;

using Lua;
using Unique.UIEngine;
using Metadata;

namespace Client.UI.Window
{
    public class UIPetInfoBriefWindow : UIWindow<UIPetInfoBriefWindow, Client.UI.Controller.UIPetInfoBriefController>
    {
        private UITextureDisplay _petHeadDisplay = null;
        private UISprite _petCareerSprite = null;
        private UISprite _petStarSprite = null;
        private UILabel _petCareerLabel = null;
        private UILabel _petNameLabel = null;

        private UILabel _petBriefLabel = null;

        /// <summary>
        /// Re-read from the manager's focused pet on every refresh, so each show follows the
        /// current focus.
        /// </summary>
        private SinglePetInfo _singlePetInfo = null;

        /// <summary>
        /// Created in the constructor so it already exists when _InitialiseImpl registers the close
        /// click on it.
        /// </summary>
        private UIEventRegister _register = null;

        public UIPetInfoBriefWindow() : base()
        {
            _register = new UIEventRegister();
        }

        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();

            // Reads the focused pet before the widgets are bound; each refresh reads it again.
            _singlePetInfo = PlayerPetsInfoManager.Instance.FocusSinglePetInfo;

            // _SetTop uses the widget fields assigned here, so they have to be bound before any
            // refresh paints them.
            _InitTop();

            // The close control is a sprite named close, and its click routes to
            // _OnClickButtonExit.
            var closeBtn = UITools.InitSprite("close", _transform, true);
            _register.onClick(closeBtn, this._OnClickButtonExit);
        }

        protected override void _DisposeImpl()
        {   
            base._DisposeImpl();
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();
            // Each show repaints from the manager's current focus, so a change of focused pet
            // between shows is picked up.
            _Refresh();
        }

        protected override void _OnHideImpl()
        {
            base._OnHideImpl();
        }

        public void Tick(float deltaTime)
        {

        }

        /// <summary>
        /// Lets other code repaint the card on demand through the same path a show uses.
        /// </summary>
        public void Refresh()
        {
            _Refresh();
        }

        private void _Refresh()
        {
            _singlePetInfo = PlayerPetsInfoManager.Instance.FocusSinglePetInfo;
            _SetTop(_singlePetInfo);
        }

        private void _InitTop()
        {
            var petHead = UITools.InitTexture("Img_Brief_pet_icon", _transform, true);
            _petHeadDisplay = new UITextureDisplay(petHead);

            _petCareerSprite = UITools.InitSprite("Img_Detail_pet_career", _transform, true);
            _petStarSprite = UITools.InitSprite("Img_pet_star", _transform, true);

            _petCareerLabel = UITools.InitLabel("Lbl_pet_career", _transform, true, false, null);
            _petNameLabel = UITools.InitLabel("Lbl_pet_name", _transform, true);
            _petBriefLabel = UITools.InitLabel("Lbl_pet_description", _transform, true);
        }

        private void _SetTop(SinglePetInfo singlePetInfo)
        {
            // With no pet or no Detail the widgets keep whatever the previous refresh wrote.
            // Detail is needed below for the star sprite.
            if (singlePetInfo == null || singlePetInfo.Detail == null)
            {
                return;
            }

            _petHeadDisplay.Clear();
            // The last argument is true for pets the player does not own, so unowned pets get
            // LoadEx's alternate rendering.
            ExtendedUITextureDisplay.LoadEx(_petHeadDisplay, singlePetInfo.resourceTemplate.icon_texture_path,
                                            singlePetInfo.quality, !singlePetInfo.Owned);

            // The template stores career as an integer. It is cast once and reused for both the
            // career sprite and the career label.
            PetCareerEnum career = (PetCareerEnum)singlePetInfo.Template.pet_career;
            ExtendedUISprite.SetSpriteNameEx(_petCareerSprite, UIPetUtility.GetPetCareerSpriteName(career));
            ExtendedUISprite.SetSpriteNameEx(_petStarSprite, UIPetUtility.GetPetStarSpriteName(singlePetInfo.Detail.star));
            ExtendedUILabel.SetTextEx(_petCareerLabel, UIPetUtility.GetPetCareerName(career));

            // Name and gradation strings are joined with no separator between them.
            ExtendedUILabel.SetTextEx(_petNameLabel, singlePetInfo.PetBBName + singlePetInfo.PetBBGradation);

            PetSystemConfig config = MetadataManager.Instance.GetConfig<PetSystemConfig>();
            PetTemplate.LabelGroup labelGroup = singlePetInfo.Template.label_group;
            // Argument 1, the config's orange colour code, is wrapped in NGUI-style colour markup.
            // For example, orange "X", description1 "A" and description2 "B" give "[X]A[-]\nB":
            // the first line is coloured and the second is plain.
            string temp = string.Format("[{1}]{0}[-]\n{2}", labelGroup.description1, config.orange, labelGroup.description2);
            ExtendedUILabel.SetTextEx(_petBriefLabel, temp);
        }

        private void _OnClickButtonExit(GameObject go)
        {
            // Closing is delegated to the Lua wrapper's SwitchUIPetInfoBrief rather than hiding
            // this window locally.
            UIPetDetailLua.SwitchUIPetInfoBrief(false);
        }

    }

    /// <summary>
    /// The lowercase methods below are the callbacks the Lua top bar uses, so their names have to
    /// match what the Lua side calls.
    /// </summary>
    [Wrappable]
    public class UIPetsDetailTop
    {
        private LuaInterface.LuaTable _luaPetDetailTop = null;

        private UIPetInfoDetailWindow _window = null;

        /// <summary>
        /// Requires ClientLogic.UIPetsDetailTop through the Lua Require1 function, then calls its
        /// New with the window's transform. The returned table is the instance that every later
        /// call targets. If the require yields no table, the as-cast gives null and GetFunction
        /// throws.
        /// </summary>
        public UIPetsDetailTop(UIPetInfoDetailWindow window)
        {
            _window = window;
            var luaFunction = LuaManager.Instance.GetLuaFunction("Require1");
            var requireResult = luaFunction.CallFunc("ClientLogic.UIPetsDetailTop");
            var detailTopClass = requireResult.GetObject() as LuaInterface.LuaTable;
            var getLuaPetDetailTop = detailTopClass.GetFunction("New");
            _luaPetDetailTop = getLuaPetDetailTop.CallFunc(_window.transform).GetObject() as LuaInterface.LuaTable;
        }

        public void AttachTopDisplay()
        {
            // Passes the instance table first, as the Lua method's self, plus this wrapper so the
            // Lua side can call the callback methods below.
            _luaPetDetailTop
                .GetFunction("AttachTopDisplay")
                .CallAction(_luaPetDetailTop, this);
        }

        public void DetachTopDisplay()
        {
            // Only self is passed, since detaching needs no wrapper reference.
            _luaPetDetailTop
                .GetFunction("DetachTopDisplay")
                .CallAction(_luaPetDetailTop);
        }

        //=-----------Luaengine需要的一些接口-------------
        public string getTopCommonKey()
        {
            // The window's object name is the key, so two windows give different keys only when
            // their names differ.
            return _window.name;
        }

        /// <summary>
        /// Does nothing when the Lua side signals attachment.
        /// </summary>
        public void onAttachTopDisplay()
        {
        }

        public void onClickExitButton()
        {
            // An exit click on the Lua top bar closes the owning detail window.
            _window.CloseDetailWindow();
        }
    }
}
