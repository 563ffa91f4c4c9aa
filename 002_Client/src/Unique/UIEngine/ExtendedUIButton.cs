/*
 * Extensions on UIButton that do nothing when the button is null. The sprite setters and the three
 * state colors act on the button itself, while the alpha and color helpers act on the UISprite
 * attached to its tweenTarget.
 */
using Unique;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Unique.UIEngine
{
	[Wrappable]
	public static class ExtendedUIButton
	{
	    public static void SetNormalSpriteEx(this UIButton button, string name)
		{
			if(null != button)
			{
				button.normalSprite = name;
			}
		}
		
	    public static void SetHoverSpriteEx(this UIButton button, string name)
		{
			if(null != button)
			{
				button.hoverSprite = name;
			}
		}

	    public static void SetPressedSpriteEx(this UIButton button, string name)
		{
			if(null != button)
			{
				button.pressedSprite = name;
			}
		}

	    public static void SetDisabledSpriteEx(this UIButton button, string name)
		{
			if(null != button)
			{
				button.disabledSprite = name;
			}
		}

	    public static void SetTweenTargetEx(this UIButton button, GameObject go)
		{
			if(null != button)
			{
				button.tweenTarget = go;
			}
		}

	    public static void SetTweenTargetActiveEx(this UIButton button, bool active)
		{
			if(null != button)
			{
                // Forwards to the SetActiveEx extension on the tweenTarget GameObject.
                button.tweenTarget.SetActiveEx(active);
			}
		}

		public static void SetAlpha(this UIButton button, float alpha)
		{
			if(null != button)
			{
				if(button.tweenTarget != null)
				{
					// Only the UISprite on the tween target is changed; if there is no target or
					// no sprite, nothing happens.
					UISprite sprite = button.tweenTarget.GetComponent(typeof(UISprite)) as UISprite;
					if(sprite != null)
						sprite.alpha = alpha;
				}
			}
		}

		public static float GetAlpha(this UIButton button)
		{
			if(null != button)
			{
				if(button.tweenTarget != null)

				{
					UISprite sprite = button.tweenTarget.GetComponent(typeof(UISprite)) as UISprite;
					if(sprite != null)
						return sprite.alpha;
				}
				
			}
			// Fully opaque is reported whenever no button, target or sprite is found.
			return 1f;
		}
		
		public static void SetColor(this UIButton button, Color col)
		{
			if(null != button)
			{
				if(button.tweenTarget != null)

				{
					UISprite sprite = button.tweenTarget.GetComponent(typeof(UISprite)) as UISprite;
					if(sprite != null)
						sprite.color = col;
				}
			}
		}
		
		public static Color GetColor(this UIButton button)
		{
			if(null != button)
			{
				if(button.tweenTarget != null)

				{
					UISprite sprite = button.tweenTarget.GetComponent(typeof(UISprite)) as UISprite;
					if(sprite != null)
						return sprite.color;
				}
				
			}
			// White is reported whenever no button, target or sprite is found.
			return Color.white;
		}
		
		public static Color GetButtonPressedColor(this UIButton button)
		{
			if(null != button)
			{

				return button.pressed;
			}
			// Opaque black is returned for a null button.
			return new Color(0, 0, 0, 1);
		}
		public static void SetButtonPressedColor(this UIButton button, Color col)
		{
			if(null != button)
			{

				button.pressed = col;
			}
		}
		
		public static void SetButtonGray(this UIButton button)
		{
			if(null != button)
			{

				// Default, hover and pressed all become opaque black (0, 0, 0, 1); the disabled
				// color is left as it was.
				button.defaultColor = new Color(0, 0, 0, 1);
				button.hover = new Color(0, 0, 0, 1);
				button.pressed = new Color(0, 0, 0, 1);
			}
		}		

		public static void SetButtonWhite(this UIButton button)
		{
			if(null != button)
			{

				// The same three colors become opaque white, which SetButtonGray replaces with
				// black.
				button.defaultColor =  new Color(1, 1, 1, 1);
				button.hover =  new Color(1, 1, 1, 1);
				button.pressed =  new Color(1, 1, 1, 1);
			}
		}		
	}
}
