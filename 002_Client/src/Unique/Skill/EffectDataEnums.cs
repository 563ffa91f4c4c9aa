using UnityEngine;
using Lua;
using Unique.Expression;

namespace Unique.Skill
{
    /// <summary>
    /// Single-bit values, so targets combine: Self | Enemy is 5 and all three together is 7.
    /// </summary>
    public enum EffectTargetType
    {
        Self = 1,
        Partner = 2,
        Enemy = 4,
    }

    /// <summary>
    /// None is 0, also the default; the shapes are 1 to 4.
    /// </summary>
    public enum EffectAreaType
    {
        None = 0,
        Circle,
        Sector,
        Rectangle,
        FullRound,
    }

    /// <summary>
    /// Line to Circling run 1 to 8; from Tracking2D on, values are single bits from 0x10 (16) up to
    /// 0x200 (512), clear of 0 to 8.
    /// </summary>
    public enum FlyTrailType
    {
        None = 0,
        Line,                   //线性
        Sin,                    //正弦
        Parabola,               //抛物线
        Vertical,               //垂射
        ArchimedesSpiral,       //阿基米德螺旋
        SelfRotation,           //自转
        Line3D,                 //线性必定命中3d
        Circling,               //环绕投射体
        Tracking2D = 0x0010,    //跟踪2d
        Tracking3D = 0x0020,    //跟踪3d
        FollowReceiver = 0x0040,            //跟随对象
        FollowReceiverOrStay = 0x0080,       //跟随对象不存在时
        FollowReceiverAndAutoSearch2D = 0x0100, //跟随对象以及2d的循环追踪
        FollowReceiverAndAutoSearch3D = 0x0200, //跟随对象以及3d的循环追踪
    }

}
