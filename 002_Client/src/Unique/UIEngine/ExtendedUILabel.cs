/*
 * Extensions on UILabel for text, colors, line height and alpha; each ignores a null label, and
 * the text getter returns an empty string for one.
 */
using Unique;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Unique.UIEngine
{
	[Wrappable]
	public static class ExtendedUILabel
	{
		public static void SetTextEx(this UILabel label, string text)
		{
			if(null != label)
			{
				// A null text is stored as an empty string.
				label.text = text ?? string.Empty;
			}
		}
		
		public static string GetTextEx(this UILabel label)
		{
			if(null != label)
			{
                return label.text;
			}

			return string.Empty;
		}

		public static void SetColorEx(this UILabel label, Color color)
		{
			if (null != label)
			{
				label.color = color;
			}
		}

        public static void SetEffectColorEx(this UILabel label, Color color)
        {
            if (null != label)
            {
                // The effect color is changed only while the label has an outline or shadow style,
                // anything but None.
                if (label.effectStyle != UILabel.Effect.None)
                {
                    label.effectColor = color;
                }
            }
        }

		public static int GetLineHeightEx(this UILabel label)
		{
			if (null != label)
			{
                // Line height is font size plus vertical spacing, so a size of 22 with spacingY 4
                // gives 26.
                int lineHeight = label.fontSize + label.spacingY;
               
			  
				return lineHeight;
			}

            // A null label reports a line height of 20.
            return 20;
		}

		public static void SetSupportEncodingEx(this UILabel label, bool supportEncoding)
		{
			if (null != label)
			{
				label.supportEncoding = supportEncoding;
			}
		}

		public static void SetLabelAplpha(this UILabel label, float alpha)
		{
			if (null != label)
			{
				label.alpha = alpha;
			}
		}
	}
}
