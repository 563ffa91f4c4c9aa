/*
 * Drives one feed-item slot in the pet level-up window. Refresh reads the slot's item id from the
 * window and the count and exp from the player's bag or the item template, and the next OnTick
 * redraws the icon, labels and background. While the button is held, OnTick eats items at a rate
 * that grows toward a configured maximum, asking the window through Eaten and counting them
 * locally. That count is committed with TrueEat when the stock runs out, the pet can take no more,
 * or the button is released. A quick tap instead eats one item through DirectEat, and a release
 * with no stock opens a purchase jump.
 */
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Client.Stock;
using Metadata;


namespace Client.UI.Window
{
	public class UIPetUpLevelShrimpDisplay : ITransformOwner<UIPetUpLevelShrimpDisplay>
	{
		#region 变量
		
		private int _countWant2Eat;		//准备吃掉的小鱼干数量.  由于没有接收回包之前不希望数量减少.
		private bool _isPressing;	//正在按下
		private bool _eatSuccess;	//这次tick操作成功吃了一次.
		private bool _hintCantFeed;	//提示物品过剩.  一次按下只提示一次.
		private float _eatCounter;	//吃小鱼干的计时器
		private float _eatCountPers; //每秒吃的小鱼干数量.  由于持续按下会加快吃的速度.  这里记录每秒吃的小鱼干数量.
		private int _index;		//在显示列表中的index;

		private Transform _transform;
		private UIPetInfoUpLevelWindow _window;
		private PropsItemTemplate _template;
		private PetSystemConfig _petSystemConfig;
		
		private UIEventRegister Register;
		
		private bool _refresh;

		private PlayerBag _playerBag;
		private StockItem  _shrimpItem;
		private int _shrimpItemId;
		/// <summary>
		/// This local count drops with each eat, before the window commits anything.
		/// </summary>
		private int _shrimpItemNum;
		/// <summary>
		/// This is the count as of the last Refresh or held release. _PressUp checks it for the
		/// purchase jump, so stock eaten down to zero during a hold does not trigger that jump.
		/// </summary>
		private int _shrimpItemNum2;
		private int _shrimpItemExp;
		
		//模板
		private UITextureDisplay _displayItemIcon;
		private UILabel	_labelItemNum;
		private UILabel	_labelExp;
		
		private UISprite _spriteBk;
		
		private UIButton _button;

		// 之前设置过的UI信息.  只有与此不同才需要重新创建材质.
		private string _tempIconPath;
		/// <summary>
		/// Starts at -1 so the first _SetContent always loads the icon.
		/// </summary>
		private int 	_tempHasQuality;
		private bool   _tempHasFish;
		#endregion

		#region 初始化
		
		public UIPetUpLevelShrimpDisplay( Transform transform ,UIPetInfoUpLevelWindow window )
		{
			_eatCountPers = 1;
			Register = new UIEventRegister();	
			
			_tempIconPath = string.Empty;
			_tempHasQuality =-1;
			
			_transform = transform;
			_window =  window;
			_playerBag = BagManager.Instance.GetPlayerBag ();
			
			_petSystemConfig = MetadataManager.Instance.GetConfig<PetSystemConfig> ();
			
			_displayItemIcon = new UITextureDisplay( UITools.InitTexture( "TextureItemIcon", _transform, true ));

			_spriteBk = UITools.InitSprite("SpriteBg", _transform, true);
			_labelExp = UITools.InitLabel( "LabelExpNum", _transform, true );
			_labelItemNum = UITools.InitLabel( "LabelItemNum", _transform, true );

			_button = _transform.GetComponent<UIButton>();
			Register.onPress(_button.gameObject, _OnPressButton );
		}
		
		#endregion
		
		#region 公共函数
		public Transform GetTransform()
		{
			return _transform;
		}

		public void OnDispose()
		{
		}

		public void OnOpen()
		{
			_isPressing = false;
		}

		public void OnClose()
		{
			_isPressing = false;
		}

		public void OnTick( float deltaTime )
		{
			if( _isPressing )
			{
				_pressingTick( deltaTime );
			}
			if( _refresh )
			{
				_Refresh();
				_refresh = false;
			}
		}

		#endregion
		public void Refresh( int index )
		{
			_index = index;
			_shrimpItemId = _window.GetShrimpItemId(index);
			_shrimpItem = _playerBag.GetItem (_shrimpItemId);
			// With no bag entry or a zero count, the template comes from the static item lookup so
			// the icon and exp can still be shown. In both branches exp is the template's param2.
			if ( _shrimpItem == null || _shrimpItem.GetCount () == 0 )
			{
				_shrimpItemNum = 0;
				_template =  (ItemBaseTemplate.GetTemplate( _shrimpItemId ) as PropsItemTemplate);
				_shrimpItemExp = _template.param2;
			}
			else
			{
				_shrimpItemNum = _shrimpItem.GetCount ();
				_template = _shrimpItem.GetTemplate() as PropsItemTemplate;
				_shrimpItemExp = _template.param2;
			}
			_shrimpItemNum2 = _shrimpItemNum;

			// Drawing is deferred to the next OnTick.
			_refresh = true;
		}
		private  void _Refresh()
		{
			_SetContent();
			_SetDisplay();
		}
		
		#region 设置显示内容
		private void _SetContent()
		{			
			string iconPath = _template.icon_texture_path;
			bool hasFish = _shrimpItemNum > 0;
			int hasQuality = !hasFish ? PetCfg.PetQualityMin : _template.quality;
			// An empty slot forces PetCfg.PetQualityMin. The icon is reloaded only when the path,
			// stock state or quality differs from the last load.
			if ( _tempIconPath != iconPath || _tempHasFish != hasFish || _tempHasQuality != hasQuality )
			{
				_displayItemIcon.ClearEx();
				_displayItemIcon.LoadEx( iconPath , hasQuality , !hasFish );

				_tempIconPath = iconPath;
				_tempHasFish = hasFish;
				_tempHasQuality = hasQuality;
			}
			
			string itemColor = !hasFish ? Resource.Color.Gray2 : Resource.Color.GreenYellow;
			// The color string is prefixed to the text; an empty slot uses Gray2 for both labels.
			string numText = string.Format( "{0}{1}", itemColor , _GetNumString(_shrimpItemNum) );
			_labelItemNum.SetTextEx( numText );
			
			
			itemColor = !hasFish ? Resource.Color.Gray2 : Resource.Color.GradePurple;
			string expText = string.Format("{0}{1}", itemColor, _template.param2.ToString() );
			_labelExp.SetTextEx( expText );
		}
		
		private void _SetDisplay()
		{
			
			if ( _shrimpItemNum > 0)
			{
				_spriteBk.SetSpriteNameEx( Resource.UI.BkGreen );
				_button.SetNormalSpriteEx( Resource.UI.BkGreen );
				_button.SetPressedSpriteEx( Resource.UI.BkGreenL );
			}
			else
			{
				_spriteBk.SetSpriteNameEx( Resource.UI.BkOrange );
				_button.SetNormalSpriteEx( Resource.UI.BkOrange );
				_button.SetPressedSpriteEx( Resource.UI.BkOrange );
			}
			
		}
		
		private string _GetNumString( int num )
		{
			// Zero or a negative count gives the localized add text; otherwise the result is "×"
			// followed by the formatted count.
			if ( num <= 0 )
			{
				return Localizer.GetString("UpLevel_TEXT_ADD");
			}
			string numString = EquipStatTools.CommonValueToString(num);
			return string.Format("×{0}", numString );
		}
		#endregion
		#region 事件响应
		private void _OnPressButton( GameObject gameobject, bool pressed )
		{
			// Follows pressed directly; a release only counts when a press is in progress.
			bool wasPressing = _isPressing;
			_isPressing = pressed;
			if (!_isPressing && wasPressing)	{	_PressUp();		}
		}
		#endregion
		
		private void _pressingTick( float deltaTime )
		{
			// For example, at rate 1 and deltaTime 0.4 the counter reads 0.4, 0.8 and then 1.2,
			// which eats once and keeps 0.2. Because the test is strictly greater than 1, a value
			// of exactly 1 waits for the next tick.
			_eatCounter += _eatCountPers * deltaTime;
			while ( _eatCounter > 1 )
			{
				_EatOnce();
				_eatCounter--;
				_refresh = true;
			}
			
			// Each tick multiplies the rate by (1 + deltaTime × slope) and then clamps it at the
			// configured maximum; for example, a slope of 2 at deltaTime 0.1 gives a factor of
			// 1.2. _TrueEatFish sets the rate back to 1.
			if ( _eatCountPers < _petSystemConfig.eat_fish_count_pers_max )
			{
				_eatCountPers *= ( 1+ deltaTime * _petSystemConfig.eat_fish_count_slope );
				if ( _eatCountPers > _petSystemConfig.eat_fish_count_pers_max )
				{
					_eatCountPers = _petSystemConfig.eat_fish_count_pers_max;
				}
			} 
		}
		
		private void _PressUp()
		{
			// Arms the full-pet hint again and queues a redraw.
			_hintCantFeed = true;
			_refresh = true;
			
			if ( _shrimpItemNum2 == 0 )
			{
				//处理购买小鱼干
				UIPetJumpLuaTools.JumptoAirTicket( _shrimpItemId, 0, 1, 1);
				return;
			}
			// A press that ate nothing while held eats one item at once through DirectEat.
			// Otherwise the held eats are committed and the purchase-check count is synced.
			if ( _countWant2Eat == 0  &&  _shrimpItemNum > 0)//点一下只吃一个小鱼干.
			{
				_eatSuccess = false;
				_eatSuccess = _window.DirectEat( _index, _shrimpItemId, _shrimpItemExp , _shrimpItem , 1  );
				if( _eatSuccess)
				{
					_shrimpItemNum--;
				}
				else
				{
					_EatFullHint();
				}
			}
			else
			{
				_EatStop();
				_shrimpItemNum2 = _shrimpItemNum;
			}				
		}
		
		private void _EatOnce()
		{
			_eatSuccess = false;
			if ( _shrimpItemNum > 0 )
			{
				_eatSuccess = _window.Eaten( _index, _shrimpItemId , _shrimpItemExp);					//先处理小鱼干不足数量的return.  不足实体也不会吃.
				if ( _eatSuccess )
				{
					_countWant2Eat++;
					_shrimpItemNum--;
				}
			}
			
			// Success that empties the stock commits the pending count. Failure while stock
			// remains means the window refused, so the pending count is committed and the hint
			// shown. Failure with no stock does nothing.
			if ( _eatSuccess	)
			{
				if ( _shrimpItemNum == 0 )			//成功 : 正好吃完最后一个小鱼干.
				{
					_EatOver();
				}
			}
			else if ( _shrimpItemNum > 0 )			//失败 : 吃满了且还有小鱼干
			{
				_EatFull();
				_EatFullHint();
			}
		}
		
		#region 吃
		/// <summary>
		/// _EatFull, _EatOver and _EatStop all end in the same commit.
		/// </summary>
		private void _EatFull()
		{
			_TrueEatFish();
		}
		
		private void _EatOver()
		{
			_TrueEatFish();
		}
		
		private void _EatStop()
		{
			_TrueEatFish();
		}
		#endregion
		private void _EatFullHint()
		{
			// Shows at most one message until _PressUp arms the flag again.
			if (_hintCantFeed)
			{
				_window.MessageHintCantFeed();
				_hintCantFeed = false;
			}
		}
		
		#region 吃与购买的消息通知
		private void _TrueEatFish()
		{
			// Sends the locally counted eats in a single TrueEat call and zeroes the count; the
			// eating rate is reset to 1 either way.
			if (_countWant2Eat > 0)
			{
				_window.TrueEat(  _index, _shrimpItem, _countWant2Eat );
				_countWant2Eat = 0;
			}
			_eatCountPers = 1;
		}
		#endregion
	}
}
