/*
 * A client-side dropped loot object that adds two things to the base DroppedItem: a quality model
 * under its own offset transform, and a floating scene text label. ClientLootManager creates one,
 * sets the model and quality model, and calls ApplyText to store the label content. The label
 * appears only when the base class reports that the drop animation is over. It is cleared when the
 * model is hidden or the item is destroyed. _textControlID links the item to its label in
 * UISceneTextController, and 0 means no label is shown.
 */
using Unique;
using Unique.Loot;
using Metadata;
using Unique.UIEngine;
using Client.UI.Controller;
using UnityEngine;

namespace Client.Loot
{
    [Lua.WrappableAttribute]
    public class ClientDroppedItem : DroppedItem
    {
        /// <summary>
        /// Intermediate transform attached to the item; the quality model hangs under it so its
        /// offset can be set separately through SetQulityModelOffset.
        /// </summary>
        private TransformObject _qualityModelOffset;
        private Model _qualityModel;
        private int _textControlID;
        private string _text;
        private Color _color;
        private bool _isGold;

        #region LIFE_CYCLE

        public ClientDroppedItem(int dropID, int droppedItemID, int itemID, int itemCount)
            : base(dropID, droppedItemID, itemID, itemCount)
        {
            // Both constructors end here, so the offset node exists before any quality model is
            // attached to it.
            _ClientDroppedItem();
        }

        public ClientDroppedItem(int dropID, int droppedItemID, long money, int goldLevel)
            : base(dropID, droppedItemID, money, goldLevel)
        {
            _ClientDroppedItem();
        }

        private void _ClientDroppedItem()
        {
            _qualityModelOffset = new TransformObject(GameObjectCreator.New("QualityModelOffset", "2DEngine"));
            AttachChild(_qualityModelOffset);
        }
        
        /// <summary>
        /// Replaces any current quality model: the old one is detached and destroyed first. A null
        /// or empty path leaves the item with no quality model.
        /// </summary>
        public void SetQulityModel(string path)
        {
            if (_qualityModel != null)
            {
                _qualityModelOffset.DetachChild(_qualityModel);
                _qualityModel.Destroy();
                _qualityModel = null;
            }

            if (!ExtendedString.IsNullOrEmptyEx(path))
            {
                _qualityModel = ModelManager.Instance.CreateModel(path);
                _qualityModelOffset.AttachChild(_qualityModel);
            }
        }

        public void SetQulityModelOffset(Vector3 pos, Vector3 rotate, Vector3 scale)
        {
            // The values are local to the offset node, so they stack on top of the item's own
            // transform.
            _qualityModelOffset.SetPosition(pos, Space.Self);
            _qualityModelOffset.SetRotation(Quaternion.Euler(rotate), Space.Self);
            _qualityModelOffset.SetScale(scale, Space.Self);
        }

        // 销毁
        public override void Destroy()
        {
            if (_qualityModel != null)
            {
                _qualityModelOffset.DetachChild(_qualityModel);
                _qualityModel.Destroy();
                _qualityModel = null;
            }

            // The quality model is torn down before its parent offset node, then the label is
            // cleared, and only then is the base item destroyed.
            _qualityModelOffset.Destroy();
            _qualityModelOffset = null;

            UISceneTextController sceneTextController = UIControllerManager.Instance.GetController<UISceneTextController>();
            sceneTextController.ClearText(_textControlID);
            _textControlID = 0;

            base.Destroy();
        }

        #endregion

        #region UI

        // 应用文字内容
        public void ApplyText(string text, Color color, bool isGold)
        {
            // Only stores the label content; nothing is displayed until _ShowUIText runs.
            _text = text;
            _color = color;
            _isGold = isGold;
        }
        
        // 在可拾取阶段才显示UI文字
        private void _ShowUIText()
        {
            // This guard stops a repeated animation-over call from creating a second label while
            // one is already shown.
            if (_textControlID == 0)
            {
                UISceneTextController sceneTextController = UIControllerManager.Instance.GetController<UISceneTextController>();
                _textControlID = sceneTextController.ShowText(_text, _color, this,
                    new Vector3(0, GetBounds().size.y + 0.5f, 0), _isGold);
            }
        }

        // 父类方法重载
        protected override void _OnAnimationOver()
        {
            base._OnAnimationOver();
            _ShowUIText();
        }

        // 父类方法重载
        protected override void _HideModel()
        {
            base._HideModel();

            UISceneTextController sceneTextController = UIControllerManager.Instance.GetController<UISceneTextController>();
            sceneTextController.ClearText(_textControlID);
            // Resetting to 0 lets _ShowUIText create a new label if the animation-over hook fires
            // again.
            _textControlID = 0;
        }

        #endregion

        #region PROPERTYES

        public bool IsGold { get { return _isGold; } }

        #endregion
    }
}
