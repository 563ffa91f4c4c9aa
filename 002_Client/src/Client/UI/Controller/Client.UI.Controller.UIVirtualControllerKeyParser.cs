/*
 * Translates a skill into the virtual joystick key that triggers it, using a fixed switch. The six
 * base skills match the default button mapping, the transform skills reuse C, Y, X and B, and any
 * other skill falls back to A.
 */
using Client.Character;
using Unique;

namespace Client.UI.Controller
{
	internal class UIVirtualControllerKeyParser : IKeyParser
	{
		public UIVirtualControllerKeyParser()
		{
		}

		/// <summary>
		/// Does not consult SkillButtonToSkillEnumMapping, so buttons remapped there are not
		/// reflected here.
		/// </summary>
		public VirtualJoystickKey GetKey(Client.Character.SkillEnum e)
		{
			switch (e)
			{
				case Client.Character.SkillEnum.NormalAttack:
				{
					return VirtualJoystickKey.A;
				}
				case Client.Character.SkillEnum.PetCombineSkill:
				{
					return VirtualJoystickKey.Z;
				}
				case Client.Character.SkillEnum.WeaponPower:
				{
					return VirtualJoystickKey.Y;
				}
				case Client.Character.SkillEnum.ProfessionalSkill0:
				{
					return VirtualJoystickKey.X;
				}
				case Client.Character.SkillEnum.ProfessionalSkill1:
				{
					return VirtualJoystickKey.B;
				}
				case Client.Character.SkillEnum.ProfessionalSkill2:
				{
					return VirtualJoystickKey.C;
				}
				case Client.Character.SkillEnum.StopTransformSkill:
				{
					return VirtualJoystickKey.C;
				}
				case Client.Character.SkillEnum.TransformSkill0:
				{
					return VirtualJoystickKey.Y;
				}
				case Client.Character.SkillEnum.TransformSkill1:
				{
					return VirtualJoystickKey.X;
				}
				case Client.Character.SkillEnum.TransformSkill2:
				{
					return VirtualJoystickKey.B;
				}
			}
			// Reached for any skill not listed above.
			return VirtualJoystickKey.A;
		}
	}
}
