using Unique;

namespace Metadata
{
    public static class AutoFightConstants
    {
        /// <summary>
        /// lerp(distank, 1 / distank, k1) + k2 * commandPriority + constant, excute while the result is maximum
        /// </summary>
        public const float DistWeight = 0.57f;
        /// <summary>
        /// The two weights always sum to 1; 1 - 0.57 gives 0.43.
        /// </summary>
        public const float CommandWeight = 1 - DistWeight;

        /// <summary>
        /// Distances are in world units.
        /// </summary>
        public const float MaxPickItemDist = 12f;

        public const float OpenChestPriority = .2f;
        public const float DestroyBreakablePriority = .2f;
        /// <summary>
        /// AttackEnemy has the highest priority at 1; chests and breakables tie at 0.2.
        /// </summary>
        public const float AttackEnemyPriority = 1f;
        public const float InteractPriority = .15f;
        public const float PickItemPriority = .35f;
    }
}
