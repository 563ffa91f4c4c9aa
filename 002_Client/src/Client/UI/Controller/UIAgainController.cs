/*
 * Drives the retry window. A boss death starts a 4-second counter, during which Tick slows game
 * time; when the counter runs out the window is shown. ResetGame restarts the battle and hides the
 * window.
 */
using Metadata;
using Unique;
using Unique.UIEngine;
using UnityEngine;
using Client;

namespace Client.UI.Controller
{
    public class UIAgainController : UIController<UI.Window.UIAgainWindow, UIAgainController>
    {
        private Counter _timer;

        protected override string _WindowResource
        {
            get { return "UIAgain"; }
        }

        protected override void _OnLoadImpl()
        {
            GameEventManager.Instance.SubscribeEvent(GameEvents.BossDead, _OnBossDead);
        }

        protected override void _OnDisposeImpl()
        {
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.BossDead, _OnBossDead);
        }


        public override void Tick(float deltaTime)
        {
            if(_timer!=null)
            {
                if(!_timer.IsExceed())
                {
                    // The scale rises linearly from 0.3 toward 1.0 with the counter's progress; at
                    // halfway it is 0.65.
                    float mTims = 0.3f + _timer.CurrentNormalized*0.7f;
                    Time.timeScale = mTims;
                    // Dividing by the scale makes the counter advance faster the slower the game
                    // runs, so a 0.02 tick at scale 0.5 adds 0.04.
                    _timer.Increase(deltaTime/mTims);
                }
                else
                {
                    this.Visible = true;
                    _timer = null;
                }
            }

        }

        private void _OnBossDead(GameEventArgs e)
        {
            // A further boss death while counting restarts the same counter rather than creating
            // another.
            if(_timer==null)
            {
                _timer = new Counter(4f);
            }
            else
            {
                _timer.Reset();
            }
        }
      
        public void ResetGame()
        {
            Game.Instance.ResetBattle();
            this.Visible = false;
        }                 
    }
}
