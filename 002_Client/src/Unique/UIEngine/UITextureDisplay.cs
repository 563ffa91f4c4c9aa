/*
 * Shows one image or a layered icon on a single UITexture. Load asks the web layer for a weakly
 * cached, delayed item and shows its texture only if the reply still matches the latest requested
 * path. LoadMask, LoadEquipPiecesMask and LoadMapMask store the requested mask and border paths in
 * one shared slot array and load them as a group. On completion, a fresh material on a named
 * shader gets the widget's current main texture plus the loaded layers. Because the mask callbacks
 * read _texture.mainTexture when they run, the main image from Load should already be in place. At
 * most one created material is held at a time, and Dispose destroys it and puts back the material
 * the widget had at construction.
 */
using System;
using UnityEngine;
using Unique.Web;
using Lua;
using Object = System.Object;

namespace Unique.UIEngine
{
    [Wrappable]
    public class UITextureDisplay : IDisposable
    {
        /// <summary>
        /// Item from the last accepted Load reply; it is cleared by a new Load and by Clear, so the
        /// reference to the previous image goes away.
        /// </summary>
        private WebItem _holdWebItem;
        /// <summary>
        /// Group from the last successful mask load, held only as a reference.
        /// </summary>
        private System.Object _holdWebGroup;
        private UITexture _texture;
        /// <summary>
        /// Path of the latest Load request; _OnCreateTexture compares replies against it, so Clear
        /// (which nulls it) also makes pending replies be ignored.
        /// </summary>
        private String _name;
        /// <summary>
        /// The only material this instance creates; the previous one is destroyed before a new one
        /// is made, and again on Dispose.
        /// </summary>
        private Material _lastMaterial;
        /// <summary>
        /// The material the widget had at construction, put back by Dispose.
        /// </summary>
        private Material _oriMaterial;
        /// <summary>
        /// Remembered mask paths, indexed by IconPEnum and created on first use by _GetIconPaths.
        /// </summary>
        private String[] _iconPaths;

        public UITextureDisplay(UITexture texture)
        {
            // With a null texture every field stays null, and most methods then do nothing or
            // return an empty node.
            if (null != texture)
            {
                _texture = texture;
                _texture.gameObject.SetActive(true);
                _oriMaterial = _texture.material;
            }
        }

        public void Dispose()
        {
            // Clear alone neither destroys the created material nor restores the original; Dispose
            // adds both steps. Restoring _oriMaterial last keeps the widget from pointing at the
            // material that was just destroyed.
            Clear();
            _ReleaseLastMaterial();
            if (_texture != null)
            {
                _texture.material = _oriMaterial;
            }
        }

        public IWebNode Load(String name)
        {
            // A null widget or an empty name both return EmptyWebNode.Instance. In the empty-name
            // case the old image is first dropped and the widget hidden.
            if (null == _texture)
            {
                return EmptyWebNode.Instance;
            }
            _holdWebItem = null;
            _name = name;
            // The widget stays hidden until _OnCreateTexture receives a non-null texture for this
            // same name.
            _texture.enabled = false;
            if (String.IsNullOrEmpty(name))
            {
                return EmptyWebNode.Instance;
            }
            WebArgument arg = new WebArgument();
            arg.localPath = name;
            arg.flags = Unique.Web.WebFlags.CacheWeak | Unique.Web.WebFlags.Delay;
            return WebManager.LoadWebItem(arg, _OnCreateTexture);
        }

        private void _OnCreateTexture(WebItem webItem)
        {
            // Drops stale replies. For example, after Load("a") then Load("b"), a late reply for
            // "a" finds _name == "b" and is ignored.
            if (this._name != webItem.localPath)
            {
                return;
            }
            // The item is held even when its texture turns out null; in that case the widget
            // simply stays disabled.
            _holdWebItem = webItem;
            Texture2D tex = webItem.texture;

            if (null == tex)
            {
                return;
            }

            if ((null != _texture))
            {
                _texture.mainTexture = tex;
                _texture.enabled = true;
            }
        }

        public void Clear()
        {
            _name = null;
            _holdWebItem = null;
            _holdWebGroup = null;
            if (null != _texture)
            {
                _texture.mainTexture = null;
                _texture.enabled = false;
            }
            ExtendedArray.ClearEx(_iconPaths);
        }

        public void SetFloat(String proName, float value)
        {
            if (_texture != null)
            {
                // This writes to the widget's current material, which may be the original or one
                // made by MaterialNew or a mask load.
                _texture.material.SetFloat(proName, value);
                int d = _texture.depth;
                // The depth is set one lower and then restored. The final value is unchanged, but
                // the setter runs twice, so the widget sees a depth change after the material
                // property was written.
                _texture.depth = d - 1;
                _texture.depth = d;
            }
        }

        // 使用改变材料球的方式模拟替换shader，所以绑定lua的实现也是一样的
        public void MaterialNew(String name)
        {
            // Nothing happens when the current material's name already equals the requested name.
            // Otherwise a material on the shader found by that name replaces the current one,
            // through _NewMaterial, which destroys any earlier created material.
            if (_texture != null && !_texture.material.name.Equals(name))
            {
                Material matOther = _NewMaterial(name);
                _texture.material = matOther;
            }
        }

        private Material _NewMaterial(String name)
        {
            // The earlier created material is destroyed before the new one is made, so at most one
            // is owned at any time.
            _ReleaseLastMaterial();
            Material mat = new Material(Shader.Find(name));
            _lastMaterial = mat;
            return mat;
        }
        private void _ReleaseLastMaterial()
        {
            if (null != _lastMaterial)
            {
                _lastMaterial.DestroyEx();
                _lastMaterial = null;
            }
        }

        public UITexture GetTexture()
        {
            return _texture;
        }
        public String GetTextureName()
        {
            return _name;
        }
        public override String ToString()
        {
            return String.Format("name={0} holdweb={1}", _name, _holdWebItem);
        }
        //载入射弱缓存
        private static WebItem _LoadWeakCacheWebItem(String localPath) {
            // The flags are the same as in Load, but there is no per-item callback; completion is
            // reported by the group these items are put in.
            WebArgument arg = new WebArgument();
            arg.localPath = localPath;
            arg.flags = Unique.Web.WebFlags.CacheWeak |
                Unique.Web.WebFlags.Delay;
            return WebManager.LoadWebItem(arg);
        }


        // 材质球方式加载
        public void LoadMask(String iconMask_path,
            String border_path,
            String borderMask_path, bool isGray = false) {

            // The paths are compared with string !=, so null and "" count as different;
            // LoadMask("m", "", "x") after LoadMask("m", null, "x") reloads. On a fresh instance
            // all slots are null, so LoadMask(null, null, null) loads nothing. Slots 0 to 2 are
            // shared with LoadEquipPiecesMask and LoadMapMask, so a call here compares against
            // whatever those stored last.
            String[] paths = _GetIconPaths();
            if ((String.IsNullOrEmpty(border_path) &&
                String.IsNullOrEmpty(borderMask_path))) {
                // The icon-mask slot is compared here, and stored border paths force a reload
                // so a bordered material is replaced. The border slots take the empty values.
                if (paths[(Int32)IconPEnum.IconMaskP] !=
                    iconMask_path
                    || !String.IsNullOrEmpty(paths[(Int32)IconPEnum.BorderP])
                    || !String.IsNullOrEmpty(paths[(Int32)IconPEnum.BorderMaskP])) {
                    // Example: after LoadMask("m", "b", "bm"), the call LoadMask("m", null, null)
                    // has the same icon mask, but the stored "b" forces a one-item reload, and
                    // both border slots become null.
                    paths[(Int32)IconPEnum.IconMaskP] =
                        iconMask_path;
                    paths[(Int32)IconPEnum.BorderP] = border_path;
                    paths[(Int32)IconPEnum.BorderMaskP] = borderMask_path;
                    WebItem[] webItems = new WebItem[1] {
                        _LoadWeakCacheWebItem(paths[(Int32)IconPEnum.IconMaskP])
                    };
                    WebManager.CreateWebGroup(webItems, _OnNoBorderTextLoaded);
                }
            }
            else if (paths[(Int32)IconPEnum.IconMaskP] != iconMask_path 
                || paths[(Int32)IconPEnum.BorderP] != border_path 
                || paths[(Int32)IconPEnum.BorderMaskP] != borderMask_path) {
                // Any of the three paths differing starts one three-item group, whose items come
                // back in this order as indexes 0 to 2.
                paths[(Int32)IconPEnum.IconMaskP] = iconMask_path;
                paths[(Int32)IconPEnum.BorderP] = border_path;
                paths[(Int32)IconPEnum.BorderMaskP] = borderMask_path;
                WebItem[] webItems = new WebItem[3] {
                    _LoadWeakCacheWebItem(paths[(Int32)IconPEnum.IconMaskP]),
                    _LoadWeakCacheWebItem(paths[(Int32)IconPEnum.BorderP])
                    ,_LoadWeakCacheWebItem(paths[(Int32)IconPEnum.BorderMaskP])
                };
                WebManager.CreateWebGroup(webItems, _OnMaskTextLoaded);
            }
            if (_texture != null) {
                // The alpha is applied on every call, even when nothing is reloaded; gray mode
                // only dims the widget to 0.05 alpha.
                _texture.alpha = (isGray ?
                    0.05f :
                    1f);
            }
        }

        public void LoadEquipPiecesMask(String iconMask_path,
            String border_path,
            String borderMask_path,
            String pieces_path,
            String piecesMask_path, bool isGray = false) {
            String[] paths = _GetIconPaths();

            // All five slots are compared, so a change in any one reloads all five items together.
            if (paths[(Int32)IconPEnum.IconMaskP] != iconMask_path
                || paths[(Int32)IconPEnum.BorderP] != border_path
                || paths[(Int32)IconPEnum.BorderMaskP] != borderMask_path
                || paths[(Int32)IconPEnum.BorderP2] != pieces_path
                || paths[(Int32)IconPEnum.BorderMaskP2] != piecesMask_path) {
                paths[(Int32)IconPEnum.IconMaskP] = iconMask_path;
                paths[(Int32)IconPEnum.BorderP] = border_path;
                paths[(Int32)IconPEnum.BorderMaskP] = borderMask_path;
                paths[(Int32)IconPEnum.BorderP2] = pieces_path;
                paths[(Int32)IconPEnum.BorderMaskP2] = piecesMask_path;
                WebItem[] webItems = new WebItem[5] {
                        _LoadWeakCacheWebItem(paths[(Int32)IconPEnum.IconMaskP]),
                        _LoadWeakCacheWebItem(paths[(Int32)IconPEnum.BorderP]),
                        _LoadWeakCacheWebItem(paths[(Int32)IconPEnum.BorderMaskP]),
                        _LoadWeakCacheWebItem(paths[(Int32)IconPEnum.BorderP2]),
                        _LoadWeakCacheWebItem(paths[(Int32)IconPEnum.BorderMaskP2])
                    };
                WebManager.CreateWebGroup(webItems, _OnEquipPiecesTextLoaded);
            }
            if (_texture != null)
            {
                // As in LoadMask, the alpha is set whether or not a reload started.
                _texture.alpha = (isGray ?
                    0.05f:
                    1f);
            }
        }

        private void _OnEquipPiecesTextLoaded(WebGroup group)
        {
            // The indexes used below follow the order the items were passed to CreateWebGroup:
            // icon mask, border, border mask, piece, piece mask.
            WebItem[] items = group.nodes as WebItem[];
            for (Int32 j = 0; j < items.Length; j++)
            {
                WebItem webItem = items[j];
                if (webItem.error != null)
                {
                    global::Console.Error.WriteLine("web error: {0}", new Object[]
                    {
                        webItem.ToString()
                    });
                    // One failed item abandons the whole group: nothing is held, and the widget
                    // keeps its previous material.
                    return;
                }
            }
            _holdWebGroup = group;
            if (_texture != null)
            {
                // _NewMaterial destroys the material made by any earlier load before this one
                // replaces it.
                Material mat = this._NewMaterial("Unlit/maskwithalpha");
                Texture2D mainMask = items[0].texture; //smaile
                Texture2D border = items[1].texture;  //kuang1
                Texture2D borderMask = items[2].texture;
                Texture2D borderTex2 = items[3].texture;
                Texture2D borderTexMask2 = items[4].texture;
                _SetMaskTextWith2Boder(mat, _texture.mainTexture, mainMask, border, borderMask,borderTex2,borderTexMask2);
            }
        }

        private void _OnMaskTextLoaded(WebGroup group) {
            WebItem[] items = group.nodes as WebItem[];
            String[] paths = _GetIconPaths();
            // Drops a group that a newer request has overtaken. For example, LoadMask("a", "b",
            // "c") then LoadMask("x", "b", "c"): the first group's items[0].localPath "a" no
            // longer matches slot "x".
            if (items[0].localPath != paths[(Int32)IconPEnum.IconMaskP]
                || items[1].localPath != paths[(Int32)IconPEnum.BorderP]
                || items[2].localPath != paths[(Int32)IconPEnum.BorderMaskP])
            {
                return;
            }
            for (Int32 j = 0; j < items.Length; j++)
            {
                WebItem webItem = items[j];
                if (webItem.error != null)
                {
                    global::Console.Error.WriteLine("web error: {0}", new Object[]
                    {
                        webItem.ToString()
                    });
                    return;
                }
            }
            _holdWebGroup = group;
            if (_texture != null)
            {
                Material mat = _NewMaterial("Unlit/maskwithalpha");
                Texture2D mainMask = items[0].texture; //smaile
                Texture2D border = items[1].texture;  //kuang1
                Texture2D borderMask = items[2].texture;
                _SetMaskText(mat, _texture.mainTexture, mainMask, border, borderMask,
                        null, null,
                        null, null);
            }
        }

        private void _SetMaskTextWith2Boder(Material mat, 
            Texture mainTex,
            Texture2D mainMask,
            Texture2D border,
            Texture2D borderMask,
            Texture2D borderTex2,
            Texture2D borderTexMask2)
        {
            // Only non-null textures are written, so unset properties keep the fresh material's
            // shader defaults. The material is assigned and the widget shown only if the widget
            // exists.
            if (null != _texture)
            {
                if (null != mainTex)
                {
                    mat.SetTexture("_MainTex", mainTex);
                }

                if (null != mainMask)
                {
                    mat.SetTexture("_MaskTex", mainMask);
                }

                if (null != border)
                {
                    mat.SetTexture("_BorderTex", border);
                }
                if (null != borderMask)
                {
                    mat.SetTexture("_BorderTexMask", borderMask);
                }
                if (null != borderTex2)
                {
                    mat.SetTexture("_BorderTex2", borderTex2);
                }
                if (null != borderTexMask2)
                {
                    mat.SetTexture("_BorderTexMask2", borderTexMask2);
                }
                _texture.material = mat;
                _texture.enabled = true;
            }
        }

        private void _SetMaskText(Material mat, 
            Texture mainTex,
            Texture2D mainMask,
            Texture2D border,
            Texture2D borderMask,

            Texture2D borderEx = null,
            Texture2D borderExMask = null,

            Texture2D backTex = null,
            Texture2D backMask = null)
        {
            // Same filling rule as _SetMaskTextWith2Boder, with up to eight layers; the callers
            // pass null for layers their shader does not use.
            if (null != _texture)
            {
                if (null != mainTex)
                {
                    mat.SetTexture("_MainTex", mainTex);
                }

                if (null != mainMask)
                {
                    mat.SetTexture("_MaskTex", mainMask);
                }

                if (null != border)
                {
                    mat.SetTexture("_BorderTex", border);

                }
                if (null != borderMask)
                {
                    mat.SetTexture("_BorderTexMask", borderMask);

                }
                if (null != borderEx)
                {
                    mat.SetTexture("_BorderTex2", borderEx);
                }
                if (null != borderExMask)
                {
                    mat.SetTexture("_BorderTexMask2", borderExMask);
                }

                if (null != backTex)  //宝石底图
                {
                    mat.SetTexture("_BackTex", backTex);
                }
                if (null != backMask)  //宝石底图
                {
                    mat.SetTexture("_BackTexMask2", backMask);
                }
                _texture.material = mat;
                _texture.enabled = true;
            }
        }


        private void _OnNoBorderTextLoaded(WebGroup group) {
            WebItem[] items = group.nodes as WebItem[];
            String[] paths = _GetIconPaths();
            // The reply is accepted only if the icon mask still matches and no bordered request
            // has since filled the border slots. A later bordered LoadMask therefore wins over
            // this reply.
            if (items[0].localPath != paths[(Int32)IconPEnum.IconMaskP]
                || !String.IsNullOrEmpty(paths[(Int32)IconPEnum.BorderP])
                || !String.IsNullOrEmpty(paths[(Int32)IconPEnum.BorderMaskP]))
            {
                return;
            }
            for (Int32 j = 0; j < items.Length; j++)
            {
                WebItem webItem = items[j];
                if (webItem.error != null)
                {
                    global::Console.Error.WriteLine("web error: {0}", new Object[]
                    {
                        webItem.ToString()
                    });
                    return;
                }
            }
            _holdWebGroup = group;
            if (_texture != null) {
                Material mat = _NewMaterial("Unlit/maskwithalpha");
                Texture2D mainMask = items[0].texture; //smaile
                _SetMaskText( mat, _texture.mainTexture, mainMask, null ,null,
                    null, null,
                    null, null
                    );
            }
        }

        public void LoadMapMask(String iconMask_path,
            String border_path,
            String borderMask_path,
           String borderEx_path,
            String borderExMask_path,
            String back_path,
            String backMask_path) {
            //如果Cache是false,需要手工清理,而如果是CacheWeak,web系统会自动清理
            //需要维持cache key 才能弱缓存 才不会释放(只要这个mask还在使用就不会被释放掉)
            //CacheWeak , web自动释放, web内部有引用计数

            String[] paths = _GetIconPaths();
            // Any of the seven slots differing reloads all seven. Unlike the other loaders, this
            // one does not touch the alpha.
            if (paths[(Int32)IconPEnum.IconMaskP] != iconMask_path
                || paths[(Int32)IconPEnum.BorderP] != border_path
                || paths[(Int32)IconPEnum.BorderMaskP] != borderMask_path
                || paths[(Int32)IconPEnum.BorderExP] != borderEx_path
                || paths[(Int32)IconPEnum.BorderExMaskP] != borderExMask_path
                || paths[(Int32)IconPEnum.BackP] != back_path
                || paths[(Int32)IconPEnum.BackMaskP] != backMask_path) {
                paths[(Int32)IconPEnum.IconMaskP] = iconMask_path;
                paths[(Int32)IconPEnum.BorderP] = border_path;
                paths[(Int32)IconPEnum.BorderMaskP] = borderMask_path;
                paths[(Int32)IconPEnum.BorderExP] = borderEx_path;
                paths[(Int32)IconPEnum.BorderExMaskP] = borderExMask_path;
                paths[(Int32)IconPEnum.BackP] = back_path;
                paths[(Int32)IconPEnum.BackMaskP] = backMask_path;
                WebItem[] webItems = new WebItem[7] {
                        _LoadWeakCacheWebItem
                    (paths[(Int32)IconPEnum.IconMaskP]),
                        _LoadWeakCacheWebItem
                    (paths[(Int32)IconPEnum.BorderP]),
                        _LoadWeakCacheWebItem
                    (paths[(Int32)IconPEnum.BorderMaskP]),
                        _LoadWeakCacheWebItem
                        (paths[(Int32)IconPEnum.BorderExP]),
                        _LoadWeakCacheWebItem
                        (paths[(Int32)IconPEnum.BorderExMaskP]),
                        _LoadWeakCacheWebItem
                        (paths[(Int32)IconPEnum.BackP]),
                        _LoadWeakCacheWebItem
                        (paths[(Int32)IconPEnum.BackMaskP])
                    };
                WebManager.CreateWebGroup(webItems, _OnMaskExTextLoaded);
            }
        }

        private void _OnMaskExTextLoaded(WebGroup group) {
            WebItem[] items = group.nodes as WebItem[];
            // Errors are handled as in the other callbacks, but there is no check against the
            // current paths here.
            for (Int32 j = 0; j < items.Length; j++)
            {
                WebItem webItem = items[j];
                if (webItem.error != null)
                {
                    global::Console.Error.WriteLine("web error: {0}", new Object[]
                    {
                        webItem.ToString()
                    });
                    return;
                }
            }
            _holdWebGroup = group;
            if (_texture != null) {
                // This is the seven-layer shader; items[0] to items[6] follow the order of the
                // request in LoadMapMask.
                Material mat = _NewMaterial("Unlit/7maskwithalpha");
                Texture2D mainMask = items[0].texture; //smaile
                Texture2D border = items[1].texture;  //kuang1
                Texture2D borderMask = items[2].texture;
                Texture2D borderEx = items[3].texture;
                Texture2D borderExMask = items[4].texture;
                Texture2D backTex = items[5].texture;
                Texture2D backMask = items[6].texture;

                 _SetMaskText( mat, _texture.mainTexture, mainMask, border, borderMask,
                       borderEx, borderExMask,
                        backTex, backMask
                        );
            }
        }

        /// <summary>
        /// Slot indexes into _iconPaths. Slots 0 to 2 are used by every mask loader, 3 to 6 only by
        /// LoadMapMask, and 7 to 8 only by LoadEquipPiecesMask. Count, which is 9, sizes the array.
        /// </summary>
        private enum IconPEnum : Int32
        {
            IconMaskP,
            BorderP,
            BorderMaskP,
            BorderExP,
            BorderExMaskP,
            BackP,
            BackMaskP,
            BorderP2,
            BorderMaskP2,
            Count
        }

        private String[] _GetIconPaths()
        {
            if (_iconPaths == null)
            {
                // A new array holds only nulls, which the loaders' != checks treat as "nothing
                // loaded yet".
                _iconPaths = new String[(Int32)IconPEnum.Count];
            }
            return _iconPaths;
        }
    }
}
