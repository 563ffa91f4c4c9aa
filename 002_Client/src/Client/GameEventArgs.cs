/*
 * Base class for every game event: holds an integer type code fixed at construction, and ToString
 * prints the runtime class name with that code shown as a GameEvents value.
 */
using System;

namespace Client
{
    // 游戏事件
    public class GameEventArgs : System.EventArgs
    {
        // 私有成员
        private readonly Int32 _eventType;

        // 事件类型
        public Int32 eventType
        {
            get
            {
                return _eventType;
            }
            private set
            { }
        }

        // 事件类型
        public GameEventArgs(Int32 eventType)
        {
            _eventType = eventType;
        }

        // 此对象代表的字符串
        public override string ToString()
        {
            return string.Format("[{0}] {1}", GetType().Name, (GameEvents)eventType);
        }
    }

}
