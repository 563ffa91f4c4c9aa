/*
 * Two conditions for the trigger system. One compares the potion manager's remaining drink count
 * with a descriptor value using greater, less or equal. The other turns true once a counter,
 * advanced by Tick, passes a time chosen when the condition is built.
 */
using System;
using Object = System.Object;
using Metadata;

namespace Unique
{
public class ConditionOnPotion : Condition<Metadata.OnPotionDescriptor>
{
    public ConditionOnPotion()
    {
    }

    protected override void _OnBuildCompleted()
    {
    }

    protected override bool _CalculateImpl()
    {
        int potion_count = Client.PotionManager.Instance.RemainDrinkCount;
        switch (_descriptor.op)
        {
            case Operation.Greater:
                return potion_count > _descriptor.value;
            case Operation.Less:
                return potion_count < _descriptor.value;
            case Operation .Equal:
                return potion_count == _descriptor.value;
        }
        // An op other than the three handled cases logs an error and the condition reads as false.
        Console.Error.WriteLine("Invalid Operation: {0}", _descriptor.op);
        return false;
    }

    public override void OnPreRecycle()
    {
        base.OnPreRecycle();
    }
}


public class ConditionOnTimer : Condition<Metadata.OnTimerDescriptor> , IDisposable, ITickable
{
    public ConditionOnTimer()
    {
        // The infinite limit stands only until _OnBuildCompleted redefines it from the descriptor.
        _timer = new Counter(float.PositiveInfinity);
    }

    /// <summary>
    /// For example, a time of 5 and a randomTime of 2, with a random factor of 0.5, gives a limit
    /// of 6 seconds of accumulated Tick time.
    /// </summary>
    protected override void _OnBuildCompleted()
    {
        // 随机时间设计，实际的大部分表里没有填写随机时间，这里加上增加随机的功能
        _timer.Redefine(_descriptor.time + _descriptor.randomTime * MathUtility.RandomSingle());
    }

    protected override bool _CalculateImpl()
    {
        return _timer.IsExceed();
    }

    public override void OnPreRecycle()
    {
        _timer.Exceed();
        base.OnPreRecycle();
    }

    public void Tick(float deltaTime)
    {
        _timer.Increase(deltaTime);
    }

    private Counter _timer;
}

}
