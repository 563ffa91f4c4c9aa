/*
 * Loads an NGUI atlas by path and shows one sprite name on a UIButton for its normal, hover and
 * pressed states. It can also tint the button black as a gray state and later restore its earlier
 * color. Load resets the stored path, sprite and pool. It then applies an atlas pool that
 * PrefabPool.GetPool already has at once, or asks PrefabPool.CreatePool to load one and call back
 * later. Every result goes through _OnCreateAtlasPool, which applies the atlas only if its path
 * still equals the stored path, so results of an older Load, or of a load ended by Clear, are
 * dropped.
 */
namespace Unique.UIEngine
{
    using Lua;
    using Unique.Web;
    using UnityEngine;

    [Wrappable]
    public class UIButtonDisplay : System.IDisposable
    {
        public UIButtonDisplay(UIButton button)
        {
            // White is the color SetGray(false) restores when no other color has been captured
            // yet.
            _cacheOldColor = Color.white;

            if (null != button)
                _button = button;
            else
                Console.Error.WriteLine("_button = null");
        }

        public void Dispose()
        {
            Clear();
        }

        public void SetEnabled(bool enabled)
        {
            ExtendedUIButtonColor.SetButtonEnabledEx(_button, enabled);
        }

        public bool GetEnabled()
        {
            return ExtendedUIButtonColor.GetButtonEnabledEx(_button);
        }

        public string GetAtlasPath()
        {
            return _atlasPath;
        }

        public void SetSpriteName(string spriteName)
        {
            _spriteName = spriteName;
            ExtendedUIButton.SetNormalSpriteEx(_button, _spriteName);
            ExtendedUIButton.SetHoverSpriteEx(_button, _spriteName);
            ExtendedUIButton.SetPressedSpriteEx(_button, _spriteName);
        }

        /// <summary>
        /// Gray is shown as black. Going gray stores the current color unless it is already black,
        /// and leaving gray puts the stored color back. For example, with a white button,
        /// SetGray(true) stores white and sets black, then SetGray(false) sets white again. A
        /// repeated call with the same flag returns at once, so the stored color is never replaced
        /// by black.
        /// </summary>
        public void SetGray(bool isGray)
        {
            if (_isGray == isGray)
                return;

            Color grayTargetColor = Color.black;
            Color targetColor = isGray ? grayTargetColor : _cacheOldColor;

            Color color = ExtendedUIButton.GetColor(_button);
            if (color != grayTargetColor)
                _cacheOldColor = color;

            ExtendedUIButton.SetColor(_button, targetColor);

            _isGray = isGray;
        }

        public string GetSpriteName()
        {
            return _spriteName;
        }

        /// <summary>
        /// Reapplies the last accepted atlas pool together with the current sprite name; does
        /// nothing until a load has succeeded.
        /// </summary>
        public void Refresh()
        {
            if (_atlasPool != null)
                _OnCreateAtlasPool(_atlasPool);
        }

        public IWebNode Load(string atlasPath, string spriteName)
        {
            if (null == _button)
                return EmptyWebNode.Instance;

            _atlasPool = null;
            _atlasPath = atlasPath;
            _spriteName = spriteName;
            // The normal sprite is cleared right away, so no old sprite name stays on the button
            // while the new atlas loads or when the arguments are empty.
            _button.normalSprite = string.Empty;

            if (string.IsNullOrEmpty(atlasPath) || string.IsNullOrEmpty(spriteName))
                return EmptyWebNode.Instance;

            var pool = PrefabPool.GetPool(atlasPath);
            if (pool != null)
            {
                // A pool that already exists is applied synchronously, so the returned node has
                // nothing to track.
                _OnCreateAtlasPool(pool);
                return EmptyWebNode.Instance;
            }

            var argument = new WebArgument
            {
                localPath = atlasPath,
                flags = WebFlags.DontReportError
                  | WebFlags.DontRetry
                  | WebFlags.Ping
                  | WebFlags.Assetbundle,
            };
            // The returned node tracks the load, and _OnCreateAtlasPool runs when the pool is
            // ready.
            return PrefabPool.CreatePool(argument, _OnCreateAtlasPool);
        }

        private void _OnCreateAtlasPool(PrefabPool pool)
        {
            // Drops a pool that arrived for a path other than the current one, for example after a
            // later Load or after Clear set the path to null.
            if (_atlasPath != pool.localPath)
                return;

            GameObject asset = pool.mainAsset;
            UIAtlas atlas = ExtendedGameObject.GetComponentEx(asset, typeof(UIAtlas)) as UIAtlas;
            if (null == atlas)
                return;

            // The pool is kept only once its main asset has a UIAtlas, so HasAtlas and Refresh
            // only ever see a usable atlas.
            _atlasPool = pool;

            if (_button)
            {
                // The atlas and sprite are set on the UISprite of the button's tween target, and
                // the same name is used for all three button states.
                UISprite sprite = ExtendedGameObject.GetComponentEx(_button.tweenTarget, typeof(UISprite)) as UISprite;
                ExtendedUISprite.SetAtlasEx(sprite, atlas);
                ExtendedUISprite.SetSpriteNameEx(sprite, _spriteName);
                _button.normalSprite = _spriteName;
                _button.pressedSprite = _spriteName;
                _button.hoverSprite = _spriteName;
            }
        }

        public void Clear()
        {
            _atlasPool = null;
            _atlasPath = null;
            _spriteName = null;

            if (_button)
            {
                UISprite sprite = ExtendedGameObject.GetComponentEx(_button.tweenTarget, typeof(UISprite)) as UISprite;
                ExtendedUISprite.SetAtlasEx(sprite, null);
                ExtendedUISprite.SetSpriteNameEx(sprite, string.Empty);
                _button.normalSprite = string.Empty;
            }
        }

        public void SetColorChange(bool isChangeColor)
        {
            if (null != _button)
                _button.IsChangeColor = isChangeColor;
        }

        public bool HasAtlas()
        {
            return _atlasPool != null;
        }

        public UIButton GetButton()
        {
            return _button;
        }

        private UIButton _button;
        private PrefabPool _atlasPool;
        private string _atlasPath;
        private string _spriteName;
        private Color _cacheOldColor;
        private bool _isGray;
    }
}
