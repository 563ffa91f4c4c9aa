/*
 * Maps a total pet combat power to a resonance tier from the metadata config, and maps that tier
 * to a player-side or pet-side stat template. Every lookup reads the config again; only the lowest
 * and highest tier ids are cached, in static fields filled on first read. The search by power
 * walks the tier list from its end and returns the last listed tier whose threshold the power
 * reaches. The two small classes copy StatUp entries into type/value pairs that can be wrapped for
 * Lua.
 */
using System;
using System.Collections.Generic;
using Metadata;

namespace Client {
    [Lua.Wrappable]
	public class PlayerPetResonanceHelper
	{
        /// <summary>
        /// -1 marks a bound as not yet loaded; it stays -1 while the config is missing, so the next
        /// read tries again.
        /// </summary>
        private static int _resonanceLevelMin = -1;
        private static int _resonanceLevelMax = -1;

        public static PlayerPetResonance GetPlayerPetResonanceById(int resonance_id)
        {
            return _GetPlayerPetResonanceById(resonance_id);
        }

        public static PlayerPetResonance GetPlayerPetResonance(long petCombatPower)
        {
            return _GetPlayerPetResonanceByCp(petCombatPower);
        }

        public static int GetHostPlayerPetResonanceLevel()
        {
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (playerInfo != null)
            {
                PlayerPetsInfo pets = playerInfo.Pets;
                if (pets != null)
                {
                    long combatPower = pets.GetCombatPowerPure();
                    // The long power is cast to int before the lookup. This method returns -1 when
                    // host info or pets are absent, but 0 when no tier matches.
                    return GetPlayerPetResonanceLevel((int)combatPower);
                }
            }
            return -1;
        }

        public static int GetPlayerPetResonanceLevel(int petCombatPower)
        {
			// Stays 0 when the power is below every threshold or the config is missing.
			int resonanceLevel = 0;
            PlayerPetResonance resonance = _GetPlayerPetResonanceByCp (petCombatPower);
			if(resonance != null)
			{
				resonanceLevel = resonance.id;
			}
			return resonanceLevel;
        }

        public static int ResonanceLevelMax
		{
			get 
			{
				if (_resonanceLevelMax == -1) 
				{
					PlayerPetResonanceConfig conf = _GetPlayerPetResonanceConfig ();
					if (conf != null) 
					{
						var resonances = conf.player_pet_resonance;
						int listLastIndex = resonances.Count - 1;
						// Takes the id of the last list entry as the maximum, so an empty tier
						// list throws here.
						_resonanceLevelMax = resonances [listLastIndex].id;
					}
				}
				return _resonanceLevelMax;
			}
		}

		public static int ResonanceLevelMin
		{
			get 
			{
				if (_resonanceLevelMin == -1) 
				{
					PlayerPetResonanceConfig conf = _GetPlayerPetResonanceConfig ();
					if (conf != null) 
					{
						// Takes the id of the first list entry as the minimum; an empty list
						// throws here too.
						_resonanceLevelMin = conf.player_pet_resonance[0].id;
					}
				}
				return _resonanceLevelMin;
			}
		}

        public static PlayerPetResonanceStatTemplate GetPlayerPetResonanceStatTemplateByPlayer(long petCombatPower)
        {
            // 人宠共鸣
            return _GetResonanceStatTemplate(petCombatPower, true);
        }
        
        public static PlayerPetResonanceStatTemplate GetPlayerPetResonanceStatTemplateByPet(long petCombatPower)
        {
            // 宠物共鸣
            return _GetResonanceStatTemplate(petCombatPower, false);
        }

        private static PlayerPetResonance _GetPlayerPetResonanceById(int resonance_id)
        {
            var conf = _GetPlayerPetResonanceConfig();
            if (conf == null)
            {
                return null;
            }

            var resonances = conf.player_pet_resonance;
            // Scanning from the end means that if ids repeat, the later entry wins.
            for (int i = resonances.Count - 1; i >= 0; i--)
            {
                if (resonances[i].id == resonance_id)
                {
                    return resonances[i];
                }
            }
            return null;
        }

        private static PlayerPetResonance _GetPlayerPetResonanceByCp(long petCombatPower)
		{
            var conf = _GetPlayerPetResonanceConfig();
			if(conf == null)
			{
				return null;
			}
            
            var resonances = conf.player_pet_resonance;
			// Example: with thresholds 0, 1000 and 5000 and a power of 3000, index 2 fails because
			// 3000 < 5000, and index 1 is returned. A power below every threshold yields null.
			for(int i = resonances.Count - 1; i >= 0;i--)
			{
                var cp = resonances[i].sum_of_pets_combat_power;
				if(petCombatPower >= cp)
				{
                    return resonances[i];
				}
			}
			return null;
		}

        private static PlayerPetResonanceStatTemplate _GetResonanceStatTemplate(
            long petCombatPower, bool playerNotPet)
        {
            var resonance = _GetPlayerPetResonanceByCp(petCombatPower);
            if (resonance == null)
            {
                return null;
            }
            else
            {
                // Passing true selects the player resonance template id; passing false selects the
                // pet one.
                int statTemplateId = playerNotPet ? resonance.player_resonance_stat_template_id : resonance.pet_resonance_stat_template_id;
                PlayerPetResonanceStatTemplate template =
                    Metadata.MetadataManager.Instance.GetTemplate<PlayerPetResonanceStatTemplate>(statTemplateId);
                if (template == null)
                {
                    Console.Error.WriteLine("PlayerPetResonanceStatTemplate not found! id: " + statTemplateId);
                    return null;
                }
                return template;
            }
        }

        private static PlayerPetResonanceConfig _GetPlayerPetResonanceConfig()
        {
            // A missing config is logged to standard error and returns null, which each caller
            // turns into null or the default level.
            var conf = Metadata.MetadataManager.Instance.GetConfig<PlayerPetResonanceConfig>(false);
            if (conf == null)
            {
                Console.Error.WriteLine("PlayerPetResonanceConfig not found!");
                return null;
            }
            return conf;
        }
    }

    [Lua.Wrappable]
    public class StatUpList
    {
        public StatUpList()
        {
            tables = new List<TableTypeValue>();
        }
        public StatUpList(List<StatUp> StatUps)
        {
            tables = new List<TableTypeValue>();
            // Each StatUp becomes one pair, in the same order. A null list throws.
            for (int i = 0; i < StatUps.Count; i++)
            {
                tables.Add(new TableTypeValue(StatUps[i]));
            }
        }
        public List<TableTypeValue> tables;
    }

    [Lua.Wrappable]
    public class TableTypeValue
    {
        public TableTypeValue()
        {
        }
        public TableTypeValue(StatUp statUp)
        {
            // Copies only the stat type and value; the parameterless constructor leaves both at
            // zero.
            type = statUp.stat_type;
            value = statUp.stat_value;
        }

        public int type;
        public float value;
    }
}
