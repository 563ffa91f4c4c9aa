namespace Client.Character
{
    public enum FSMEventType
    {
        /// <summary>
        /// Tick is negative so it stays clear of the sequential event codes starting at zero.
        /// </summary>
        Tick = -1,

        /// <summary>
        /// Implicit values from zero; inserting a member shifts every later event code.
        /// </summary>
        Move,
        StopMove,

        /// <summary>
        /// force action with a time limit. (pose a rancher motion)
        /// </summary>
        ForceAction,
        StopForceAction,

        /// <summary>
        /// wait until force action and rigidity to end.
        /// with other words, stop force action with cast skill or any etc.
        /// </summary>
        Rooted,
        
        /// <summary>
        /// normal attack.
        /// </summary>
        Attack,
        
        ChargeSkill,
        CastSkill,
        InterruptSkill,
        StopLoopSkill,


        /// <summary>
        /// Implicit numbering continues from StopLoopSkill, so Born is 10.
        /// </summary>
        Born,
        BeKilled,
        Revive,

        FishingBegin,
        FishingOver,
        FishingBomb,

        WaitForEncounter,
    }
}
