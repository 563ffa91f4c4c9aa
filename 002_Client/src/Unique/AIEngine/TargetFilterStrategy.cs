/*
 * Picks which unit an AI targets: the main target, the last attacker, the current command's
 * object, the top-priority target or the current target.
 */
using UnityEngine;
using Lua;

namespace Unique.AIEngine
{
    public enum TargetFilterStrategy
    {
        Main = 0,               //主目标
        LastAttacker = 1,       //最近的攻击者
        CurrentCommandArgument = 2,       //当前指令挂接的对象
        TopPriority = 3,       //优先级最高目标
        Current = 4,           //当前目标
    }
}
