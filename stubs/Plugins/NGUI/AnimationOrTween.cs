// Stand-in for NGUI: the AnimationOrTween enums used by tweens and play-tween triggers.
namespace AnimationOrTween
{
    public enum Trigger
    {
    }

    public enum Direction
    {
    }

    public enum EnableCondition
    {
    }

    public enum DisableCondition
    {
    }
}
