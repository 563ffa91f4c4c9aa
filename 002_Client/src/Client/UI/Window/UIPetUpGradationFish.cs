/*
 * Represents one feed slot in the pet gradation-up panel, wrapping a prefab transform with a head
 * icon, plus sprite, count label, swipe effect and upgrade effect. The owner builds it with an
 * index and a click callback, then calls Refresh with a GradeFishState, which picks one of five
 * looks from the item id, fed flag, held count, required count and CanFeed. Clicking the transform
 * passes this slot to the callback. OnShow and OnHide must be paired: they add and remove the same
 * handlers on the host pets' fish-item events, and those handlers only set _needRefresh once a
 * state has been given.
 */
using Client.Stock;
using Metadata;
using Unique;
using Unique.UIEngine;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Client.UI.Window
{
	public class UIPetUpGradationFish : ITransformOwner<UIPetUpGradationFish>
	{
		public UIPetLocaleConfig LocaleConfig;

		private UIEventRegister _register;
		private Transform _transform;
		private System.Action<UIPetUpGradationFish> _onClick;
		private bool _needRefresh = false;
		private int _index;
		private GradeFishState _gradeFishState;
		private HostPlayerPetsInfo _hostPlayerPetsInfo;

		private UITextureDisplay _displayHead;
		private Transform _upgradeEffects;
		private Transform _sweepTransform;
		private UISprite _spritePlus;
		private UILabel _labelFishNum;
		private UIButton _buttonPlus;

		/// <summary>
		/// Sprite names and colors are looked up once per slot in the constructor and reused by the
		/// status setters.
		/// </summary>
		private string _plus_normal;
		private string _cross_normal;

		private Color _white_color;
		private Color _green_color;
		private Color _orange_color;

		public UIPetUpGradationFish(Transform transform, int index,
			System.Action<UIPetUpGradationFish> OnClick = null)
		{
			_register = new UIEventRegister();

			_transform = transform;
			_index = index;
			_onClick = OnClick;

			_plus_normal = UIPetUtility.GetPetFishStatusSpriteNames("plus_normal");
			_cross_normal = UIPetUtility.GetPetFishStatusSpriteNames("cross_normal");

			_white_color = UIPetUtility.GetPetFishStatusSpriteColors("whiteColor");
			_green_color = UIPetUtility.GetPetFishStatusSpriteColors("greenColor");
			_orange_color = UIPetUtility.GetPetFishStatusSpriteColors("orangeColor");

			LocaleConfig = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>();
			_hostPlayerPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
			UITexture texture = UITools.InitTexture("Head", transform);
			_displayHead = new UITextureDisplay(texture);

			_sweepTransform = UITools.InitTransform("swipeEffect", transform);
			_spritePlus = UITools.InitSprite("Plus", transform);
			_labelFishNum = UITools.InitLabel("num", transform, string.Empty);
			// The button sits on the slot root itself, not a child, and may be absent;
			// _SetSpritePlus checks it for null.
			_buttonPlus = transform.GetComponent<UIButton>();

			_register.onClick(_transform.gameObject, _OnClickButtonFishHead);

			_upgradeEffects = _transform.DeepFindEx("upgrade_eff");
		}

		#region 基本接口
		public void OnTick()
		{

		}

		public void OnShow()
		{
			_hostPlayerPetsInfo.OnFishItemChanged += _HandleOnFishItemRefresh;
			_hostPlayerPetsInfo.OnFishItemRemoved += _HandleOnFishItemRefresh;
		}

		public void OnHide()
		{
			_hostPlayerPetsInfo.OnFishItemChanged -= _HandleOnFishItemRefresh;
			_hostPlayerPetsInfo.OnFishItemRemoved -= _HandleOnFishItemRefresh;
		}

		/// <summary>
		/// Dropping the callback makes later clicks on this slot do nothing.
		/// </summary>
		public void OnDispose()
		{
			if (_onClick != null)
			{
				_onClick = null;
			}
		}

		public Transform GetTransform()
		{
			return _transform;
		}
		#endregion

		#region 数据接口
		/// <summary>
		/// Order matters: an empty id hides the slot before Feeded is checked, and Feeded wins over
		/// the counts. Otherwise enough held items (more than 0 and at least FeedCount) gives the
		/// plus look, green if CanFeed, else white; everything else gets the short state. For
		/// example ItemNum 2 with FeedCount 3 lands in _SetStatus5 and shows 2/3 in white; ItemNum
		/// 0 with FeedCount 0 lands there too, because the count must be above 0.
		/// </summary>
		public void Refresh(GradeFishState gradefish)
		{
			_gradeFishState = gradefish;
			int itemId = _gradeFishState.ItemId;
			if (_gradeFishState.ItemId == 0)
			{
				_SetStatus1(itemId);
			}
			else if (_gradeFishState.Feeded)
			{
				_SetStatus2(itemId);
			}
			else if (_gradeFishState.ItemNum > 0 && _gradeFishState.ItemNum >= _gradeFishState.FeedCount)
			{
				if (_gradeFishState.CanFeed)
				{
					_SetStatus3(itemId);
				}
				else
				{
					_SetStatus4(itemId);
				}
			}
			else
			{
				_SetStatus5(itemId);
			}
		}

		public void SetUpgradeEffect(bool active)
		{
			if (_upgradeEffects != null)
			{
				_upgradeEffects.SetActiveEx(active);

			}
		}

		#endregion

		#region 默认状态设定
		/// <summary>
		/// Empty slot: the whole transform is hidden, so the sprite and head settings here only
		/// matter once it is shown again.
		/// </summary>
		private void _SetStatus1(int ItemId)
		{
			_SetSpritePlus(true, _cross_normal, _orange_color);
			_SetItemById(ItemId, false);
			_transform.SetActiveEx(false);
		}

		/// <summary>
		/// Already fed: full-color head, with no plus sprite, count label or swipe effect.
		/// </summary>
		private void _SetStatus2(int ItemId)
		{
			_SetSpritePlus(false, null, _white_color);
			_SetItemById(ItemId, true);
			_transform.SetActiveEx(true);
			_SetLabelFishNum(string.Empty, false);
			_SetCanSwipe(false);
		}

		private void _SetStatus3(int ItemId)
		{
			_SetSpritePlus(true, _plus_normal, _green_color);
			_SetItemById(ItemId, true);
			_transform.SetActiveEx(true);
			_SetLabelFishNum("[00ff00]", true);
			_SetCanSwipe(false);
		}

		private void _SetStatus4(int ItemId)
		{
			_SetSpritePlus(true, _plus_normal, _white_color);
			_SetItemById(ItemId, true);
			_transform.SetActiveEx(true);
			_SetLabelFishNum("[00ff00]", true);
			_SetCanSwipe(false);
		}

		/// <summary>
		/// Not enough items: grayed head and white count, with the swipe effect shown only if the
		/// item can be swept.
		/// </summary>
		private void _SetStatus5(int ItemId)
		{
			_SetSpritePlus(false, null, _white_color);
			_SetItemById(ItemId, false);
			_transform.SetActiveEx(true);
			_SetLabelFishNum("[ffffff]", true);

			bool active = UIPetJumpLuaTools.CanSwipe(ItemId);
			_SetCanSwipe(active);
		}
		#endregion

		#region 设定零件根据所传参数变化
		/// <summary>
		/// Disabling only switches the sprite off and leaves the button's sprites and colors as
		/// last set. If _spritePlus is null, a disable request takes the else branch and applies
		/// the given name and color to the button.
		/// </summary>
		private void _SetSpritePlus(bool enable, string spriteName, Color color)
		{
			if (enable == false && _spritePlus != null)
			{
				_spritePlus.SetEnabledEx(false);
			}
			else
			{
				if (_buttonPlus != null)
				{
					_buttonPlus.SetNormalSpriteEx(spriteName);
					_buttonPlus.SetPressedSpriteEx(spriteName);
					_buttonPlus.SetColor(color);
					// All four button state colors get the same value, so hover, press and disable
					// keep the state color.
					_buttonPlus.defaultColor = color;
					_buttonPlus.hover = color;
					_buttonPlus.pressed = color;
					_buttonPlus.disabledColor = color;
				}
				if (_spritePlus != null)
				{
					_spritePlus.SetSpriteNameEx(spriteName);
					_spritePlus.SetColor(color);
					_spritePlus.SetEnabledEx(true);
				}
			}
		}

		private void _SetItemById(int itemId, bool trueColor)
		{
			if (itemId == 0)
			{
				_displayHead.SetEnabledEx(false);
			}
			else
			{
				var template = ItemBaseTemplate.GetTemplate(ItemId) as PropsItemTemplate;
				_SetItemByTemplate(template, trueColor);
				_displayHead.SetEnabledEx(true);
			}
		}

		private void _SetItemByTemplate(PropsItemTemplate template, bool trueColor)
		{
			if (template == null)
			{
				_displayHead.SetEnabledEx(false);
			}
			else
			{
				// When not true color, the icon loads at quality 1 and grayed, whatever the
				// template quality.
				int quality = trueColor == false ? 1 : template.quality;
				bool gray = !trueColor;
				_displayHead.LoadEx(template.icon_texture_path, quality, gray);
				_displayHead.SetEnabledEx(true);
			}
		}

		private void _SetLabelFishNum(string colorStr, bool active)
		{
			if (active)
			{
				// Builds NGUI color-tagged text such as [00ff00]2/3[-] from the held and required
				// counts; when inactive, the old text is kept and only hidden.
				_labelFishNum.SetTextEx(colorStr + _gradeFishState.ItemNum + "/" + _gradeFishState.FeedCount + "[-]");
			}
			_labelFishNum.SetActiveEx(active);
		}

		private void _SetCanSwipe(bool active)
		{
			_sweepTransform.SetActiveEx(active);
		}
		#endregion

		#region 接口
		public int Index
		{
			get { return _index; }
		}

		public GradeFishState FishState
		{
			get
			{
				return _gradeFishState;
			}
		}

		public int ItemId
		{
			get
			{
				if (_gradeFishState != null)
				{
					return _gradeFishState.ItemId;
				}
				// -1 means no state has been given yet, unlike 0, which Refresh treats as an empty
				// slot.
				return -1;
			}
		}
		#endregion

		#region event
		private void _HandleOnFishItemRefresh(PlayerBag arg1, StockItem arg2)
		{
			// Events that arrive before the first Refresh are ignored.
			if (_gradeFishState == null)
				return;
			_needRefresh = true;
		}

		private void _OnClickButtonFishHead(GameObject go)
		{
			if (_onClick != null)
				_onClick(this);
		}
		#endregion
	}
}
