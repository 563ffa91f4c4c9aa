/*
 * Gives a character influence equal to gridSize, doubled for an NPC whose template marks it BOSS
 * and negated for non-allies, so with gridSize 2 an enemy boss gets -4.
 */
using Metadata;
using Client.Character;

using UnityEngine;


namespace Client.StageUnits
{
    public class SimpleInflCalculator : IInflCalculator
    {
        // 按分类设置影响力
        public float CalcInfluence(Character.Character character, bool ally, float gridSize)
        {
            var influence = 1.0f * gridSize;
            if (character is NPC
                && (character as NPC).TemplateData.attribute.MonsterType == MonsterType.BOSS)
            {
                influence *= 2.0f;
            }

            if (ally != true)
            {
                influence *= -1.0f;
            }

            return influence;
        }
    }
}
