/*
 * Action that opens a story dialog through the Lua story manager. It either completes at once or,
 * when waitStoryEnd is set, polls the manager every tick until the story stops playing. With
 * onlyOnce set, later starts of the same instance complete without showing anything until the
 * instance is recycled.
 */
namespace Client.StageUnits
{
    using Lua;
    using LuaInterface;
    using System.Runtime.CompilerServices;
    using Unique;

    public class StoryDialogAction : ActionBase<Metadata.StoryDialogDescriptor>
    {
        private LuaTable _storyDialogManager;
        private LuaFunction _isplayingFunc;
        /// <summary>
        /// Set after the first showing when onlyOnce is true; cleared only by _PrepareRecycle.
        /// </summary>
        private bool _neverPlay;
        private bool _waitEnd;

        public StoryDialogAction()
        {
        }

        protected override void _OnStart()
        {
            if (this._neverPlay)
            {
                this._Complete();
                return;
            }
            int storyID = this._descriptor.storyID;
            LuaFunction luaFunction = LuaManager.Instance.GetLuaFunction("getStoryDialogMgr");
            // The manager table is fetched again on each start and kept for polling in _Tick.
            this._storyDialogManager = luaFunction.CallFunc(new object[0]).GetObject() as LuaTable;
            LuaFunction function = this._storyDialogManager.GetFunction("ShowStory");
            // The manager table is passed first as self, in Lua method style.
            function.CallAction(this._storyDialogManager, storyID, null);
            if (this._descriptor.onlyOnce)
            {
                this._neverPlay = true;
            }
            if (this._descriptor.waitStoryEnd)
            {
                this._waitEnd = true;
                this._isplayingFunc = this._storyDialogManager.GetFunction("IsPlaying");
            }
            else
            {
                this._Complete();
            }
        }

        protected override void _Tick(float deltaTime)
        {
            if (this._waitEnd)
            {
                int storyID = this._descriptor.storyID;
                // Asks IsPlaying about the same story id, with false as the fallback; when
                // IsPlaying no longer reports true, the wait ends.
                if (!this._isplayingFunc.CallFunc(new object[] { this._storyDialogManager, storyID }).GetBoolean(false))
                {
                    // Clearing the flag stops later ticks from completing the action again.
                    this._Complete();
                    this._waitEnd = false;
                }
            }
        }

        protected override void _PrepareRecycle()
        {
            this._storyDialogManager = null;
            this._isplayingFunc = null;
            this._neverPlay = false;
            this._waitEnd = false;
        }
    }
}
