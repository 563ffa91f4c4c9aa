/*
 * Static helpers that find a component of a given type under a root transform by name, set its
 * active state, and for labels set encoding and default text. Every InitX call goes through
 * InitWidget<T>, which logs an error and returns null when the transform or the component is
 * missing. The file also builds hex colour tags around label text, and pads a list of strings in
 * place so their counts of narrow and wide characters match. PadLeft and PadRight share _Pad,
 * which takes the padding direction as a cached delegate.
 */
using Lua;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Unique.UIEngine
{
    /// <summary>
    /// Common static functions for simplifying UI Management
    /// </summary>
    [Wrappable]
    public static class UITools
    {
        /// <summary>
        /// A lookup happens only when widget is null, and it always activates the result; the
        /// return value tells whether a widget is now present.
        /// </summary>
        public static Boolean CheckInitWidget<T>(ref T widget, String name, Transform root) where T : Component
        {
            widget = widget ?? UITools.InitWidget<T>(name, root, true);
            return null != widget;
        }

        public static T InitWidget<T>(String name, Transform root, Boolean isActive = true) where T : Component
        {
            // A null root skips the search and goes straight to the "not found" log.
            Transform transform = null != root ? root.DeepFindEx(name) : null;
            if (null != transform)
            {
                T t = transform.GetComponentEx(typeof(T)) as T;
                if (null != t)
                {
                    // The active state is applied only when the component is found.
                    t.gameObject.SetActive(isActive);
                    return t;
                }
                Console.Error.WriteLine("init ui {0}.{1}'s component failed.", typeof(T), name);
                return default(T);
            }
            Console.Error.WriteLine("init ui {0}.{1}'s component failed.", name, root);
            return default(T);
        }

        /// <summary>A numeric resource id names its control by its number.</summary>
        public static T InitWidget<T>(int resourceID, Transform root, Boolean isActive = true) where T : Component
        {
            return UITools.InitWidget<T>(resourceID.ToString(), root, isActive);
        }

        public static Transform InitTransform(String name, Transform root, Boolean isActive = true)
        {
            return UITools.InitWidget<Transform>(name, root, isActive);
        }

        public static UILabel InitLabel(String name, Transform root, Boolean isActive = true, bool supportEncoding = false, string defaultText = null)
        {
            // supportEncoding is written on every call, even with its default of false. A null or
            // empty defaultText leaves the label's existing text unchanged.
            var text = UITools.InitWidget<UILabel>(name, root, isActive);
            if (text != null)
            {
                text.supportEncoding = supportEncoding;

                if (!String.IsNullOrEmpty(defaultText))
                {
                    text.SetTextEx(defaultText);
                }
            }
            return text;
        }

        public static UILabel InitLabel(String name, Transform root, string defaultText)
        {
            return UITools.InitLabel(name, root, true, false, defaultText);
        }

        public static UILabel InitLabel(int resourceID, Transform root)
        {
            // Of the two overloads, only the one with optional parameters fits two arguments, so
            // this means active, no encoding and no default text.
            return UITools.InitLabel(resourceID.ToString(), root);
        }

        public static UILabel InitLabels(String[] defaultText, String name, Transform root,
            Boolean isActive = true, bool supportEncoding = false)
        {
            if (defaultText == null || defaultText.Length == 0)
            {
                return null;
            }

            int lenth = defaultText.Length;
            UILabel[] labels = new UILabel[lenth];
            for (int i = 0; i < lenth; i++ )
            {
                // Labels are looked up as name1, name2 and so on. The i-th entry of defaultText
                // goes to the label with number i+1.
                labels[i] = InitLabel(name + (i+1), root, isActive, supportEncoding, defaultText[i]);
            }
            return null;
        }

        public static UITexture InitTexture(String name, Transform root, Boolean isActive = true)
        {
            return UITools.InitWidget<UITexture>(name, root, isActive);
        }
        public static UISprite InitSprite(String name, Transform root, Boolean isActive = true)
        {
            return UITools.InitWidget<UISprite>(name, root, isActive);
        }
        public static UIButton InitButton(String name, Transform root, Boolean isActive = true)
        {
            return UITools.InitWidget<UIButton>(name, root, isActive);
        }
        public static UIInput InitInput(String name, Transform root, Boolean isActive = true)
        {
            return UITools.InitWidget<UIInput>(name, root, isActive);
        }

        public static UISlider InitSlider(String name, Transform root, Boolean isActive = true)
        {
            return UITools.InitWidget<UISlider>(name, root, isActive);
        }

        /// <summary>
        /// Encode the UI Label text by passing desired text color.
        /// </summary>
        public static String EncodeLabelText(String text, Color color)
        {
            // Colour components are expected in 0 to 1. Example: Color(1, 0.5, 0) gives 255, 127
            // and 0, so the result is "[FF7F00]text[-]". A null text becomes an empty string
            // between the tags.
            Int32 rgb = (Int32)(color.r * 255) << 16 | (Int32)(color.g * 255) << 8 | (Int32)(color.b * 255);
            return "[" + rgb.ToString("X6") + "]" + (text ?? String.Empty) + "[-]";
        }

        /// <summary>
        /// The delegates are stored once, so each PadLeft or PadRight call does not convert a
        /// method group into a new delegate.
        /// </summary>
        private static readonly Func<String, Int32, Char, String> _lpfnPadLeft = _PadLeft;
        private static readonly Func<String, Int32, Char, String> _lpfnPadRight = _PadRight;

        public static void PadLeft(IList<string> texts)
        {
            if (null != texts)
            {
                _Pad(texts, _lpfnPadLeft);
            }
        }

        public static void PadRight(IList<string> texts)
        {
            if (null != texts)
            {
                _Pad(texts, _lpfnPadRight);
            }
        }

        public static void PadCount(string text, out int sbcCount, out int dbcCount)
        {
            sbcCount = 0;
            dbcCount = 0;
            // text must not be null. Characters below 0x7F count as narrow; 0x7F and everything
            // above count as wide.
            for (int i = 0; i < text.Length; i++)
            {
                char tc = text[i];
                if (tc < '\x7F')
                {
                    sbcCount++;
                }
                else
                {
                    dbcCount++;
                }
            }
        }

        private static String _PadLeft(String text, Int32 totalWidth, Char paddingChar)
        {
            return text.PadLeft(totalWidth, paddingChar);
        }
        private static String _PadRight(String text, Int32 totalWidth, Char paddingChar)
        {
            return text.PadRight(totalWidth, paddingChar);
        }

        private static void _Pad(IList<String> texts, Func<String, Int32, Char, String> lpfnPad)
        {
            int max_sbc = 0;
            int max_dbc = 0;
            int nCount = texts.Count;
            for (int i = 0; i < nCount; i++)
            {
                string text = texts[i] ?? string.Empty;
                texts[i] = text;

                int sbc, dbc;
                PadCount(text, out sbc, out dbc);
                max_sbc = Mathf.Max(max_sbc, sbc);
                max_dbc = Mathf.Max(max_dbc, dbc);
            }

            // When every string is empty, there is nothing to pad and the second pass is skipped.
            if (max_sbc > 0 || max_dbc > 0)
            {
                for (int i = 0; i < nCount; i++)
                {
                    string text = texts[i];

                    int sbc, dbc;
                    PadCount(text, out sbc, out dbc);

                    int delta1 = max_sbc - sbc;
                    if (delta1 > 0)
                    {
                        // A missing narrow count is made up with ASCII spaces, and a missing wide
                        // count with the ideographic space U+3000. This way, each string ends with
                        // the same number of each kind of character.
                        text = lpfnPad(text, text.Length + delta1, ' ');
                    }

                    int delta2 = max_dbc - dbc;
                    if (delta2 > 0)
                    {
                        text = lpfnPad(text, text.Length + delta2, '　');
                    }

                    texts[i] = text;
                }
            }
        }

    }
}
