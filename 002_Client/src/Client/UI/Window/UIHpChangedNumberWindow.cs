/*
 * Holds the pool of HP-change number objects and the lookup from sprite-name index to atlas sprite
 * position. Initialisation builds the pool from a template node and hides that node, and it may
 * replace the static name list with a configured one. _RearrangeAtlas then matches each name
 * against the atlas of the first sprite object. MapSpriteIndex serves the resulting lookup, and
 * dispose releases the pool.
 */
using Client.UI.Controller;
using UnityEngine;
using Unique.UIEngine;

namespace Client.UI.Window
{
    public class UIHpChangedNumberWindow
        : UIWindow<UIHpChangedNumberWindow, UIHpChangedNumberController>
    {
        /// <summary>
        /// The position in this array is the index callers pass to MapSpriteIndex; the field is
        /// static, so a config list loaded by one window replaces it for every instance.
        /// </summary>
        static string[] spriteNames = new string[] 
            { 
                "01.png", "02.png", "03.png", "04", "05", "06", "07", "08", "09", "jia", "jian", "baoji",
                "orange_001", "orange_002", "orange_003", "orange_004", "orange_005", "orange_006", "orange_007", "orange_008", "orange_009", "orange_jia", "orange_jian", "orange_baoji",
                "huang_001", "huang_002", "huang_003", "huang_004", "huang_005", "huang_006", "huang_007", "huang_008", "huang_009", "huang_jia", "huang_jian", "huang_baoji",
                "lan_001", "lan_002", "lan_003", "lan_004", "lan_005", "lan_006", "lan_007", "lan_008", "lan_009", "lan_jia", "lan_jian", "lan_baoji",
                "", "", "", "", "",
            };

        /// <summary>
        /// For each name index, the matching sprite's position in the atlas; names with no match
        /// keep their current entry, which starts at 0.
        /// </summary>
        private int[] _spriteMap;

        public MBGameObjectPool<UIHpChangedNumber> NumberPool { get; private set; }

        public UIHpChangedNumberWindow()
        {
            // The map is sized from the built-in names and grows in _InitialiseImpl when the
            // config list is longer.
            _spriteMap = new int[spriteNames.Length];
        }

        #region  Layout

        [UILayout]
        public static class Layout
        {
            #region Node

            public static readonly string PrefabName = "t0";

            #endregion

            #region SpriteAnimation

            public static readonly string AnimationRoot = "t0";

            #endregion

            #region Sprite

            public static readonly string SpriteNamePrefix = "00000";

            public static readonly string[] SpriteObjectNames =
                new string[] 
        {
            "00000", "00001", "00002", "00003", 
            "00004", "00005", "00006", "00007", 
        };


            #endregion
        }

        #endregion

        #region Overrides

        /// <summary>
        /// 窗口初始化接口
        /// </summary>
        protected override void _InitialiseImpl()
        {
            // The t0 node is the pool's template and is deactivated once the pool exists.
            Transform numt0 = _GetControlByResourceID<Transform>(
                UIHpChangedNumberWindow.Layout.PrefabName);

            NumberPool = new MBGameObjectPool<UIHpChangedNumber>(numt0.gameObject, false);
            numt0.gameObject.SetActive(false);

            Metadata.UIHpChangedNumberConfig config = Metadata.MetadataManager.Instance.GetConfig
                <Metadata.UIHpChangedNumberConfig>(false);

            // Configured names replace the whole static list, and the map is enlarged only when
            // that list is longer.
            if (null != config)
            {
                spriteNames = new string[config.spriteNames.Length];
                for (int i = 0; i < spriteNames.Length; i++)
                {
                    spriteNames[i] = config.spriteNames[i];
                }
                if (_spriteMap.Length < spriteNames.Length)
                {
                    System.Array.Resize(ref _spriteMap, spriteNames.Length);
                }
            }

            //更新图集
            _RearrangeAtlas();
        }

        /// <summary>
        /// 窗口卸载接口
        /// 在此接口释放资源(池)
        /// </summary>
        protected override void _DisposeImpl()
        {
            // Nulling the pool after disposing makes a repeated dispose do nothing.
            if (null != NumberPool)
            {
                NumberPool.Dispose();
                NumberPool = null;
            }
        }

        /// <summary>
        /// 窗口显示接口
        /// </summary>
        protected override void _OnShowImpl()
        {
            base._OnShowImpl();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Depends on the first sprite object's atlas and leaves the map unchanged without one;
        /// each name is searched linearly, and the first sprite with an equal name wins.
        /// </summary>
        private void _RearrangeAtlas()
        {
            //更新图集

            UI2DSpriteEx spx0 = _GetControlByResourceID<UI2DSpriteEx>(UIHpChangedNumberWindow.Layout.SpriteObjectNames[0]);
            if (null == spx0.spriteAtlas)
            {
                return;
            }

            Sprite[] spriteDatabase = spx0.spriteAtlas.sprites;

            for (int i = 0; i < spriteNames.Length; i++)
            {
                string nameProto = spriteNames[i];
                for (int j = 0; j < spriteDatabase.Length; j++)
                {
                    if (nameProto == spriteDatabase[j].name)
                    {
                        _spriteMap[i] = j;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The index must lie below the sprite map length, or this throws.
        /// </summary>
        public int MapSpriteIndex(int index)
        {
            return _spriteMap[index];
        }

        /// <summary>
        /// Reports the nested Layout class, whose static fields name the controls fetched by
        /// resource ID.
        /// </summary>
        public override System.Type LayoutType
        {
            get
            {
                return (typeof(UIHpChangedNumberWindow.Layout));
            }
        }

        #endregion
    }
}
