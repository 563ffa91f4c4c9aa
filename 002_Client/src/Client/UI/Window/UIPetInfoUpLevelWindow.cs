/*
 * Pet level-up panel that shows a pet's level and experience bar above a grid of shrimp item
 * displays used to feed it. Each feed goes through Eaten and then TrueEat, or through DirectEat,
 * which moves the _target level and exp and adds to a pending item count. Each Tick animates
 * _current toward _target on the progress bar. Once the bar stops and the settle counter runs out,
 * the whole pending count is sent as one item use. Bag events keep a per-shrimp count list up to
 * date and request a deferred refresh when a count rises.
 */
namespace Client.UI.Window
{
    using System;
    using System.Collections.Generic;

    using UnityEngine;

    using Client;
    using Client.Stock;
    using Client.UI.Controller;
    using Metadata;
    using Unique;
    using Unique.UIEngine;

    public class UIPetInfoUpLevelWindow : UIWindow<UIPetInfoUpLevelWindow, UIPetInfoUpLevelController>
    {
        bool                _bottomHintActive = true;
        Transform           _bottomHintTransform;

        /// <summary>
        /// _target is where the bar is heading; _current is what the labels and bar show now, and
        /// it trails _target while the bar animates.
        /// </summary>
        LevelExp            _target = new LevelExp();
        LevelExp            _current = new LevelExp();
        /// <summary>
        /// True while the bar is animating or settling after a change; while set, the close button
        /// does nothing and the bottom hint is hidden.
        /// </summary>
        bool                _afterProgressIncrease;

        /// <summary>
        /// The pending feed not yet sent: the last item fed and the summed count, which
        /// _AfterProgressIncrease commits together.
        /// </summary>
        StockItem           _shrimpItem;
        int                 _shrimpCount;
        /// <summary>
        /// The host level captured on show, passed to the expected-level helper in Eaten.
        /// </summary>
        int                 _hostPlayerLevel;

        /// <summary>
        /// Reset on every animated tick; until it runs out, the bar counts as still settling.
        /// </summary>
        Counter             counter = new Counter(0.35f);

        HostPlayerInfo      _hostPlayerInfo;
        SinglePetInfo       _singlePetInfo;
        UIPetLocaleConfig   _localeConfig;
        PlayerBag           _playerBag;

        UIEventRegister     _register = new UIEventRegister();

        /// <summary>
        /// Set by Refresh and consumed on the next Tick, so several refresh requests within one
        /// frame cause a single rebuild.
        /// </summary>
        bool                _needRefresh;
        bool                _canFeed;
        /// <summary>
        /// True only during the _Refresh called from _OnShowImpl, so that _SetTop snaps _current to
        /// the server data instead of animating toward it.
        /// </summary>
        bool                _isOpenning;
        bool                _isOpen;
        float               _progress;
        string              _petLevelFormat = string.Empty;

        UIProgressBar       _levelProgress;
        UILabel             _levelLabel;
        UILabel             _expLabel;
        UIGrid              _grid;

        /// <summary>
        /// _shrimpNums runs parallel to _shrimpIds: entry i holds the last bag count seen for
        /// shrimp id i.
        /// </summary>
        List<int>           _shrimpIds;
        List<int>           _shrimpNums;
        List<UIPetUpLevelShrimpDisplay> _shrimpDisplays = new List<UIPetUpLevelShrimpDisplay>();

        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();

            _localeConfig = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>(false);
            _singlePetInfo = PlayerPetsInfoManager.Instance.FocusSinglePetInfo;
            _hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            _playerBag = BagManager.Instance.GetPlayerBag();
            _petLevelFormat = (string)_localeConfig.pet_level;

            // Counts are read here once; after that, the bag handlers keep them current, but only
            // while the window is shown.
            _shrimpIds = PetFishesManager.Instance.Shrimps;
            _shrimpNums = new List<int>();
            for (int i = 0; i < _shrimpIds.Count; i++)
            {
                int count = _playerBag.GetItemCount(_shrimpIds[i]);
                _shrimpNums.Add(count);
            }

            _InitTop();
            _InitBottom();

            _bottomHintTransform = transform.DeepFindEx("uipetuplevel/bottom_hint");

            UISprite closeSprite = UITools.InitSprite("uipetuplevel/btn_close", _transform, true);
            _register.onClick(closeSprite, new UIEventListener.VoidDelegate(_OnClickButtonExit));
        }

        protected override void _DisposeImpl()
        {
            base._DisposeImpl();

            _shrimpDisplays.ForEach(shrimpDisplay => shrimpDisplay.OnDispose());
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();

            _hostPlayerLevel = _hostPlayerInfo.Level;

            // Subscribed on show and removed on hide, so a hidden window does not react to bag
            // changes.
            _playerBag.OnItemChanged += _HandleOnItemChanged;
            _playerBag.OnItemRemoved += _HandleOnItemRemoved;

            _isOpenning = true;
            _Refresh();
            _isOpenning = false;

            _shrimpDisplays.ForEach(display => display.OnOpen());

            _transform.SetActiveEx(true);
            _isOpen = true;
        }

        protected override void _OnHideImpl()
        {
            _isOpen = false;

            _playerBag.OnItemChanged -= _HandleOnItemChanged;
            _playerBag.OnItemRemoved -= _HandleOnItemRemoved;

            base._OnHideImpl();

            _shrimpDisplays.ForEach(display => display.OnClose());

            _transform.SetActiveEx(false);
        }

        /// <summary>
        /// A deferred refresh is applied first, so the displays and the bar animation in the same
        /// tick see fresh data.
        /// </summary>
        public void Tick(float deltaTime)
        {
            if (_needRefresh)
            {
                _Refresh();
                _needRefresh = false;
            }

            for (int i = 0; i < _shrimpDisplays.Count; i++)
            {
                _shrimpDisplays[i].OnTick(deltaTime);
            }

            _TickTop(deltaTime);
        }

        public void Refresh()
        {
            _needRefresh = true;
        }

        /// <summary>
        /// Maps a display's index to its shrimp item id, and returns -1 when the grid has more
        /// children than there are shrimp ids.
        /// </summary>
        public int GetShrimpItemId(int index)
        {
            if (index >= 0 && index < _shrimpIds.Count)
            {
                return _shrimpIds[index];
            }

            return -1;
        }

        public int GetPetId()
        {
            return _singlePetInfo.PetId;
        }

        /// <summary>
        /// This is the result of the last _Refresh; it keeps its previous value when the pet detail
        /// was null.
        /// </summary>
        public bool CanFeed()
        {
            return _canFeed;
        }

        public void MessageHintCantFeed()
        {
            MessageHint.Show((string)_localeConfig.pet_cant_feed_exp_fish);
        }

        /// <summary>
        /// The feed is tested against the target state rather than the shown one, so several quick
        /// feeds stack. A null result from the helper rejects the feed and leaves _target
        /// unchanged. On success only _target moves; the item is used later, at commit.
        /// </summary>
        public bool Eaten(int index, int itemId, int exp)
        {
            LevelExp expected = PetEatShrimpHelper.GetExpectLevelExp(_target.Exp + exp, _target.Lvl, _hostPlayerLevel);
            if (expected != null)
            {
                _target = expected;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only the latest item is kept while the counts add up, so the commit uses that item with
        /// the summed count.
        /// </summary>
        public void TrueEat(int index, StockItem item, int count)
        {
            _shrimpItem = item;
            _shrimpCount += count;
        }

        /// <summary>
        /// The count is recorded only when Eaten accepts the feed, and the gain is checked using
        /// the item's own template id.
        /// </summary>
        public bool DirectEat(int index, int itemId, int exp, StockItem item, int count)
        {
            bool eaten = Eaten(index, item.GetTemplateID(), exp);
            if (eaten)
            {
                TrueEat(index, item, count);
            }

            return eaten;
        }

        /// <summary>
        /// Sets the stored count of a removed shrimp item to zero. Items not in _shrimpIds are
        /// ignored, and no refresh is requested.
        /// </summary>
        private void _HandleOnItemRemoved(PlayerBag playerBag, StockItem stockItem)
        {
            int index = -1;
            for (int i = 0; i < _shrimpIds.Count; i++)
            {
                if (stockItem.GetTemplateID() == _shrimpIds[i])
                {
                    index = i;
                    break;
                }
            }

            if (index >= 0 && index < _shrimpNums.Count)
            {
                _shrimpNums[index] = 0;
            }
        }

        /// <summary>
        /// Only a rise in count requests a refresh, for example from 3 to 5; a drop, such as the
        /// one a feed causes, just updates the stored number.
        /// </summary>
        private void _HandleOnItemChanged(PlayerBag playerBag, StockItem stockItem)
        {
            bool increased = false;
            int index = -1;
            for (int i = 0; i < _shrimpIds.Count; i++)
            {
                if (stockItem.GetTemplateID() == _shrimpIds[i])
                {
                    index = i;
                    break;
                }
            }

            if (index >= 0 && index < _shrimpNums.Count)
            {
                if (stockItem.GetCount() > _shrimpNums[index])
                {
                    increased = true;
                }

                _shrimpNums[index] = stockItem.GetCount();
            }

            if (increased)
            {
                Refresh();
            }
        }

        private void _Refresh()
        {
            PetDetail detail = _singlePetInfo.Detail;
            if (detail == null)
            {
                return;
            }

            // Feeding is blocked only when the pet is at or above the host level and its exp has
            // reached its level's total. For example, pet level 10, host 10 and exp 500 of 500
            // block feeding, while exp 499 still allows it.
            _canFeed = detail.level < _hostPlayerInfo.Level || detail.exp < _TotalExp(detail.level);

            _SetTop(detail);
            _SetBottom();
        }

        public bool IsOpen()
        {
            return _isOpen;
        }

        private void _InitTop()
        {
            Transform progressTrans = _transform.DeepFindEx("uipetuplevel/level_progress");
            _levelProgress = UITools.InitWidget<UIProgressBar>("uipetuplevel/level_progress", progressTrans, true);
            _expLabel = UITools.InitLabel("exp", progressTrans, true, false, null);
            _levelLabel = UITools.InitLabel("level", progressTrans, true, false, null);
        }

        /// <summary>
        /// The target follows the server data unless a feed is pending or the data is behind the
        /// shown state; _current moves only on open, otherwise the tick animates toward the new target.
        /// </summary>
        private void _SetTop(PetDetail detail)
        {
            // Example: with _current at level 5 exp 200 and the server at level 5 exp 150, the
            // older data is ignored. Any pending count also holds _target at its locally predicted
            // value.
            if (_isOpenning || (_shrimpCount == 0 && (detail.level > _current.Lvl || (detail.level == _current.Lvl && detail.exp >= _current.Exp))))
            {
                _target.Lvl = detail.level;
                _target.Exp = detail.exp;
            }

            if (_isOpenning)
            {
                _current.Lvl = detail.level;
                _current.Exp = detail.exp;
                _SetTopWhenOpen(_current.Lvl, _current.Exp);
            }
        }

        private void _SetTopWhenOpen(int level, int exp)
        {
            _levelLabel.SetTextEx(string.Format(_petLevelFormat, level.ToString()));
            _expLabel.SetTextEx(string.Format("{0}/{1}", exp.ToString(), _TotalExp(level).ToString()));

            // Example: exp 30 against a level total of 120 fills the bar to 0.25.
            float value = exp / (float)_TotalExp(level);
            _levelProgress.SetValueEx(value);
        }

        private int _TotalExp(int level)
        {
            return PetEatShrimpHelper.TotalExp(level);
        }

        private void _InitBottom()
        {
            // One display is made per grid child; the child's index later picks its shrimp id
            // through GetShrimpItemId.
            _grid = _transform.DeepFindEx("uipetuplevel/grid").GetComponentEx<UIGrid>();

            List<Transform> children = _grid.GetChildList();
            for (int i = 0; i < children.Count; i++)
            {
                _shrimpDisplays.Add(new UIPetUpLevelShrimpDisplay(children[i], this));
            }
        }

        private void _SetBottom()
        {
            for (int i = 0; i < _shrimpDisplays.Count; i++)
            {
                _shrimpDisplays[i].Refresh(i);
            }
        }

        private void _OnClickButtonExit(GameObject gameobject)
        {
            // Closing is ignored while the bar animates or settles, so the window is not switched
            // off before _AfterProgressIncrease sends a pending feed.
            if (_afterProgressIncrease)
            {
                return;
            }

            UIPetDetailLua.SwitchUIPetInfoUpLevel(false);
        }

        private void _TickTop(float deltaTime)
        {
            // The progress bar's value is itself the animation state: each tick reads it back and
            // adds 16 per second of deltaTime.
            if (_current.Lvl != _target.Lvl || _current.Exp != _target.Exp)
            {
                _progress = _levelProgress.GetValueEx();
                _progress += 16f * deltaTime;

                // More than one level behind: each overflow past 1 advances a level and wraps the
                // bar.
                if (_current.Lvl < _target.Lvl - 1)
                {
                    if (_progress > 1f)
                    {
                        _current.Lvl++;
                        _progress--;
                    }
                }
                else if (_current.Lvl == _target.Lvl - 1)
                {
                    // One level behind: after the wrap, the bar is clamped to the target's
                    // fraction. Example: target level 4, exp 50 of 200; the bar at 0.95 plus 0.32
                    // gives 1.27, which wraps to level 4 at 0.27 and is clamped to 0.25.
                    if (_progress > 1f)
                    {
                        _current.Lvl++;
                        _progress--;
                        _progress = Mathf.Min(_progress, _target.Exp / (float)_TotalExp(_target.Lvl));
                    }
                }
                else
                {
                    // Same level: the bar grows toward the target fraction but never past it.
                    _progress = Mathf.Min(_progress, _target.Exp / (float)_TotalExp(_target.Lvl));
                }

                // Continuing the example, round(200 * 0.25) = 50 equals the target exp, so the
                // next tick skips the animation.
                _current.Exp = (int)Mathf.Round(_TotalExp(_current.Lvl) * _progress);
                // Rounding can overshoot the target exp, so the value is clamped to make the loop
                // end exactly on it.
                if (_current.Exp > _target.Exp)
                {
                    _current.Exp = _target.Exp;
                }

                _TickSetTop();
                counter.Reset();
            }

            // The counter is reset on every animated tick, so this branch keeps running until the
            // counter has been advanced past its limit after the bar stops.
            if (counter.IsNotExceed())
            {
                counter.Increase(deltaTime);
                _SetBottomHintActive(false);
                _afterProgressIncrease = true;
            }
            else
            {
                // The pending feed is committed only once the bar has settled.
                if (_shrimpCount > 0)
                {
                    _AfterProgressIncrease();
                }

                _SetBottomHintActive(true);
                _afterProgressIncrease = false;
            }
        }

        private void _AfterProgressIncrease()
        {
            // One item use covers all feeds gathered during the animation; clearing _shrimpCount
            // lets _SetTop follow the server data again.
            ExtendedStockItem.UseCountEx(_shrimpItem, _shrimpCount, _singlePetInfo.PetId);
            _shrimpItem = null;
            _shrimpCount = 0;
        }

        private void _TickSetTop()
        {
            _levelLabel.SetTextEx(string.Format(_petLevelFormat, _current.Lvl.ToString()));
            _expLabel.SetTextEx(string.Format("{0}/{1}", _current.Exp.ToString(), _TotalExp(_current.Lvl).ToString()));
            _levelProgress.SetValueEx(_progress);
        }

        private void _SetBottomHintActive(bool active)
        {
            // Skips redundant SetActive calls when the state has not changed.
            if (_bottomHintActive != active)
            {
                _bottomHintTransform.SetActiveEx(active);
                _bottomHintActive = active;
            }
        }
    }
}
