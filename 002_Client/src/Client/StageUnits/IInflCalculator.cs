/*
 * Computes a character's influence as ally or enemy at a grid size.
 */
namespace Client.StageUnits
{
    public interface IInflCalculator
    {
        float CalcInfluence(global::Client.Character.Character character, bool ally, float gridSize);
    }
}
