/*
 * Sub-achievements that advance over time, through Tick with a float delta.
 */
namespace Unique.Achievement
{
    public interface ITickableSubAchievement
    {
        void Tick(float deltaTime);
    }
}
