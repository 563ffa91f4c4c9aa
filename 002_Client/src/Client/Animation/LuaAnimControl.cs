  

/*
 * Lets scripts start a runtime animation by id and poll whether it has finished, recording a
 * statistic code when playback starts. Play stores the id and controller that DoStatistic and
 * Finished later read. Play and DoStatistic do nothing while TLAnimRuntimeManager reports that it
 * is disabled.
 */
using UnityEngine;

using Anim;

namespace Client.Animation
{
    [Lua.Wrappable]
    public class LuaAnimControl
    {
        private int _id;
        private AnimController _anim;

        public LuaAnimControl() { }

        public void Play(int id)
        {
            Play(id, Vector3.zero, Vector3.zero);
        }
        /// <summary>
        /// 播放动画 id: 动画播放编号; position: 播放时objectXpos, rotation: 播放时objectXrotation
        /// </summary>
        public void Play(int id, Vector3 position, Vector3 rotation)
        {
            if (!TLAnimRuntimeManager.IsEnabled())
                return;
            _id = id;
            // The rotation arrives as Euler angles and is converted to a quaternion here.
            _anim = TLAnimRuntimeManager.PlayAnimation(_id, position, Quaternion.Euler(rotation), null);
            DoStatistic(1);
        }

        public void DoStatistic(int startordone)
        {
            if (!TLAnimRuntimeManager.IsEnabled())
                return;
            // Packs the id and the phase into one number: id 25 with startordone 1 gives 251.
            int uniquenum = _id*10 + startordone;
            DotStatistics.Statistics(uniquenum);
        }
        /// <summary>
        /// 动画是否播放完成
        /// </summary>
        public bool Finished
        {
            // Reports true when there is no controller, for example before any Play or when Play
            // returned early.
            get { return _anim == null ? true : _anim.Finished; }
        }
    }

}
