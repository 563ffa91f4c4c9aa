/*
 * Loads an NGUI atlas by path and shows a named sprite from it on one UISprite, optionally calling
 * a handler once the atlas is applied. Load disables the sprite and stores the requested path and
 * name. It then applies an atlas pool that PrefabPool already has at once, or starts
 * PrefabPool.CreatePool with a callback. The callback applies the atlas only if the stored path
 * still matches, so late results from older loads, or from a load ended by Clear, are ignored.
 * When the sprite is the tween target of a parent UIButton, the button's state sprites are set to
 * the same name.
 */
namespace Unique.UIEngine
{
    using System;
    using Lua;
    using Unique.Web;
    using UnityEngine;
    using Object = UnityEngine.Object;

    [Wrappable]
    public class UISpriteDisplay : IDisposable
    {
        /// <summary>
        /// Activates the sprite's GameObject. Load later disables the sprite component until an
        /// atlas is applied.
        /// </summary>
        public UISpriteDisplay(UISprite sprite)
        {
            if (null != sprite)
            {
                _sprite = sprite;
                _sprite.gameObject.SetActive(true);
            }
            else
                global::Console.Error.WriteLine("UISpriteDisplay: _sprite = null");
        }

        public void Dispose()
        {
            Clear();
        }

        /// <summary>
        /// A null or empty name is ignored, and the previous sprite name is kept.
        /// </summary>
        public void SetSpriteName(string spriteName)
        {
            if (!string.IsNullOrEmpty(spriteName))
            {
                if (_sprite != null)
                    _sprite.spriteName = spriteName;
                _spriteName = spriteName;
            }
        }

        public string GetAtlasName()
        {
            return _atlasPath;
        }

        public string GetSpriteName()
        {
            return _spriteName;
        }

        public IWebNode Load(string atlasPath, string spriteName, Action<UISpriteDisplay> handler = null)
        {
            if (null == _sprite)
                return EmptyWebNode.Instance;

            _atlasPool = null;
            _atlasPath = atlasPath;
            _spriteName = spriteName;
            // The sprite stays disabled until _OnCreateAtlasPool accepts an atlas. It also stays
            // disabled when either argument is empty.
            _sprite.enabled = false;

            if (string.IsNullOrEmpty(atlasPath) || string.IsNullOrEmpty(spriteName))
                return EmptyWebNode.Instance;

            var pool = PrefabPool.GetPool(atlasPath);
            if (pool != null)
            {
                // With a cached pool the atlas, and the handler if one is given, are applied
                // before Load returns.
                if (null == handler)
                    _OnCreateAtlasPool(pool);
                else
                    _OnCreateAtlasPool(pool, handler);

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

            if (null == handler)
                return PrefabPool.CreatePool(argument, _OnCreateAtlasPool);

            // The lambda carries the handler into the callback, because CreatePool's callback
            // receives only the pool.
            return PrefabPool.CreatePool(argument, (pool1) =>
            {
                _OnCreateAtlasPool(pool1, handler);
            });
        }

        private void _OnCreateAtlasPool(PrefabPool pool)
        {
            _OnCreateAtlasPool(pool, null);
        }

        private void _OnCreateAtlasPool(PrefabPool pool, Action<UISpriteDisplay> handler)
        {
            // A pool for a path other than the current one is dropped, and the handler is not
            // called.
            if (_atlasPath != pool.localPath)
                return;

            UIAtlas atlas = pool.mainAsset.GetComponent(typeof(UIAtlas)) as UIAtlas;
            if (null == atlas)
                return;

            _atlasPool = pool;
            _sprite.enabled = true;
            _sprite.atlas = atlas;
            _sprite.spriteName = _spriteName;
            UIButton btn = _sprite.GetComponentInParent<UIButton>();
            // Comparing instance IDs confirms that the button animates this sprite's own
            // GameObject before its state sprites are changed.
            if (btn != null && btn.tweenTarget != null && btn.tweenTarget.GetInstanceID() == _sprite.gameObject.GetInstanceID())
            {
                ExtendedUIButton.SetNormalSpriteEx(btn, _spriteName);
                ExtendedUIButton.SetPressedSpriteEx(btn, _spriteName);
                btn.hoverSprite = _spriteName;
            }

            // The handler runs only after the atlas and the sprite name have been applied.
            if (null != handler)
                CallbackTools.Handle(ref handler, this, string.Empty);
        }

        /// <summary>
        /// Clearing the path means any load still pending is ignored when it completes.
        /// </summary>
        public void Clear()
        {
            _atlasPool = null;
            _atlasPath = null;
            _spriteName = null;

            if (null != _sprite)
            {
                _sprite.atlas = null;
                _sprite.spriteName = string.Empty;
                _sprite.enabled = false;
            }
        }

        public UISprite GetSprite()
        {
            return _sprite;
        }

        public bool HasAtlas()
        {
            return _atlasPool != null;
        }

        private UISprite _sprite;
        private PrefabPool _atlasPool;
        private string _atlasPath;
        private string _spriteName;
    }
}
