/*
 * Keeps a lookup from on-screen skill buttons to the skills they fire, held in one shared Instance
 * that starts with six default pairs. Buttons are stored by their int value. A lookup by button
 * falls back to NormalAttack, and a reverse lookup scans every entry into a shared list.
 */
using Client;
using Client.Character;
using System.Collections.Generic;

namespace Client.UI.Controller
{
	public class SkillButtonToSkillEnumMapping
	{
		public static SkillButtonToSkillEnumMapping Instance;

		private Dictionary<int, SkillEnum> _btnToSkill;

		/// <summary>
		/// Shared by every call to GetButtons and by every instance; each call clears it and
		/// refills it.
		/// </summary>
		private static List<SkillButtonType> _tempData;

		public SkillButtonToSkillEnumMapping()
		{
			this._btnToSkill = new Dictionary<int, SkillEnum>();
			this.ResetDefaultMapping();
		}

		static SkillButtonToSkillEnumMapping()
		{
			SkillButtonToSkillEnumMapping.Instance = new SkillButtonToSkillEnumMapping();
			SkillButtonToSkillEnumMapping._tempData = new List<SkillButtonType>();
		}

		public void AddMapping(SkillButtonType btn, SkillEnum skill)
		{
			this._btnToSkill[(int)btn] = skill;
		}

		public Client.Character.SkillEnum GetSkillEnum(SkillButtonType btn)
		{
			int key = (int)btn;
			if (this._btnToSkill.ContainsKey(key))
			{
				return this._btnToSkill[key];
			}
			// A button with no mapping resolves to NormalAttack instead of failing.
			return SkillEnum.NormalAttack;
		}

		public List<SkillButtonType>.Enumerator GetButtons(Client.Character.SkillEnum e)
		{
			SkillButtonToSkillEnumMapping._tempData.Clear();
			if (this._btnToSkill.ContainsValue(e))
			{
				Dictionary<int, SkillEnum>.Enumerator enumerator = this._btnToSkill.GetEnumerator();
				while (enumerator.MoveNext())
				{
					KeyValuePair<int, SkillEnum> current = enumerator.Current;
					if (current.Value == e)
					{
						SkillButtonToSkillEnumMapping._tempData.Add((SkillButtonType)enumerator.Current.Key);
					}
				}
			}
			// The enumerator reads the shared list, so finish with it before calling GetButtons
			// again; the next call clears the list underneath it.
			return SkillButtonToSkillEnumMapping._tempData.GetEnumerator();
		}

		/// <summary>
		/// Overwrites these six keys but leaves any other added entries in place.
		/// </summary>
		public void ResetDefaultMapping()
		{
			this.AddMapping(SkillButtonType.A, SkillEnum.NormalAttack);
			this.AddMapping(SkillButtonType.B, SkillEnum.ProfessionalSkill1);
			this.AddMapping(SkillButtonType.C, SkillEnum.ProfessionalSkill2);
			this.AddMapping(SkillButtonType.X, SkillEnum.ProfessionalSkill0);
			this.AddMapping(SkillButtonType.Y, SkillEnum.WeaponPower);
			this.AddMapping(SkillButtonType.Z, SkillEnum.PetCombineSkill);
		}
	}
}
