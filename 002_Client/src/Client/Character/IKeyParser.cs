/*
 * Maps a skill slot to the virtual joystick key that triggers it.
 */
using Unique;

namespace Client.Character
{
    public interface IKeyParser
    {
        VirtualJoystickKey GetKey(SkillEnum e);
    }
}
