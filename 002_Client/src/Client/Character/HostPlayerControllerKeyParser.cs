/*
 * Maps each skill slot to a virtual joystick button. Transform skills reuse the buttons of the
 * normal skills: StopTransform shares B with WeaponPower, and TransformSkill0 to 2 share C, X and
 * Y with ProfessionalSkill0 to 2.
 */
namespace Client.Character
{
	public class HostPlayerControllerKeyParser : IKeyParser
	{
		public Unique.VirtualJoystickKey GetKey(SkillEnum e)
		{
			switch (e)
			{
                case SkillEnum.NormalAttack: return Unique.VirtualJoystickKey.A;
                case SkillEnum.PetCombineSkill: return Unique.VirtualJoystickKey.Z;
                case SkillEnum.WeaponPower: return Unique.VirtualJoystickKey.B;
                case SkillEnum.ProfessionalSkill0: return Unique.VirtualJoystickKey.C;
                case SkillEnum.ProfessionalSkill1: return Unique.VirtualJoystickKey.X;
                case SkillEnum.ProfessionalSkill2: return Unique.VirtualJoystickKey.Y;
                case SkillEnum.StopTransformSkill: return Unique.VirtualJoystickKey.B;
                case SkillEnum.TransformSkill0: return Unique.VirtualJoystickKey.C;
                case SkillEnum.TransformSkill1: return Unique.VirtualJoystickKey.X;
                case SkillEnum.TransformSkill2: return Unique.VirtualJoystickKey.Y;
			}
            // Any skill not listed falls back to button A.
            return Unique.VirtualJoystickKey.A;
		}
	}
}
