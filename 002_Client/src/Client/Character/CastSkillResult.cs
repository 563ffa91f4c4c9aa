/*
 * Cast attempt results, zero for failure; from PreCharging on, values run one above CastSkillOP's.
 */
namespace Client.Character
{
    public enum CastSkillResult
    {
        Faild               = 0,
        Cast                = 1,
        StopLoop            = 2,
        PreCharging         = 3,
        Charging            = 4,
        StopCharging        = 5,
        Interrupt           = 6,
    }
}
