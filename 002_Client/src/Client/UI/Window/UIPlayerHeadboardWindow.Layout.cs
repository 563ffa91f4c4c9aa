/*
 * Names of the head board's controls, grouped in a nested class marked with UILayout. The fields
 * are static readonly, not const, so callers read the values at run time rather than having them
 * compiled in.
 */
using Unique.UIEngine;

namespace Client.UI.Window
{
    public partial class UIPlayerHeadboardWindow
    {
        /// <summary>Names of the head board's controls, and the clone tag and hp bar sprites.</summary>
        [UILayout]
        public static class Layout
        {
            /// <summary>
            /// The prefab the board is built from.
            /// </summary>
            public static readonly string Prefab = "Prefab";
            public static readonly string NameLabel = "NameLabel";
            /// <summary>
            /// The hp bar's progress control and its sprite.
            /// </summary>
            public static readonly string HpBarProgress = "HpBarProgress";
            public static readonly string HpBarSprite = "HpBarSprite";
            /// <summary>
            /// The level and title groups, each a container with its contents.
            /// </summary>
            public static readonly string LevelContainer = "LevelContainer";
            public static readonly string LevelLabel = "LevelLabel";
            public static readonly string TitleContainer = "TitleContainer";
            public static readonly string TitleBG = "TitleBG";
            public static readonly string TitleName = "TitleName";
            /// <summary>
            /// The tag put on each board's instance.
            /// </summary>
            public static readonly string InstanceTag = "InstanceTag";
            /// <summary>
            /// Three hp styles, named for zero, positive and negative.
            /// </summary>
            public static readonly string HpStyleZero = "HpStyleZero";
            public static readonly string HpStylePositive = "HpStylePositive";
            public static readonly string HpStyleNegative = "HpStyleNegative";
        }
    }
}
