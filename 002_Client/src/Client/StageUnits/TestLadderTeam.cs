/*
 * Keeps one test player and its pets, built through TestLadderPlayerUnitBuilder, and hands them
 * out as fighters. Build leaves every unit passive: hidden from AI and invincible, with player AI
 * off and pets frozen. It also gives every unit the requested camp and resistance to DelayDamage.
 * Clear destroys the units through ClientStageUnitManager. GetNextFighters fills a list with up to
 * two living units, taking pets in order before the player.
 */
using System.Collections.Generic;
using Unique.Skill;

namespace Client.StageUnits
{
    public class TestLadderTeam
    {
        private TestLadderPlayerUnitBuilder         _builder;
        private List<PetUnit>                       _pets;
        private PlayerUnit                          _player;

        public TestLadderTeam()
        {
            _builder = new TestLadderPlayerUnitBuilder();
            _pets = new List<PetUnit>();
        }

        /// <summary>
        /// The builder appends to _pets and replaces _player, so Clear should run before a second
        /// Build, or the old units stay alive and listed.
        /// </summary>
        public void Build( int playerUnitID, int petCount, int testPlayerTemplateID, int testPetsTemplateID, EffectCampType camp)
        {
            _builder.SetTestPlayerTemplateID( testPlayerTemplateID );
            _builder.SetTestPetsTemplate( testPetsTemplateID );
            _builder.SetPetsCount( petCount );

            _builder.Build( playerUnitID, ref _player, ref _pets );

            _player.InvisibleFromAI = true;
            _player.ClientCharacter.GetCharacterData().Invincible = true;
            _builder.ActivePlayerAI( _player, false );

            _player.ClientCharacter.Camp = camp;
            _player.ClientCharacter.AddEffectResistance( (int)EffectType.DelayDamage );

            for ( int i = 0, imax = _pets.Count; i < imax; i++ )
            {
                _pets[ i ].InvisibleFromAI = true;
                _pets[ i ].ClientCharacter.GetCharacterData().Invincible = true;
                _pets[ i ].Freeze = true;

                _pets[ i ].ClientCharacter.Camp = camp;
                _pets[ i ].ClientCharacter.AddEffectResistance( (int)EffectType.DelayDamage );
            }
        }

        public void Clear()
        {
            if ( _pets.Count > 0 )
            {
                for ( int i = 0, imax = _pets.Count; i < imax; i++ )
                {
                    ClientStageUnitManager.Instance.DestroyStageUnit( _pets[ i ] );
                }

                _pets.Clear();
            }

            if(_player != null)
            {
                ClientStageUnitManager.Instance.DestroyStageUnit( _player );
                _player = null;
            }
        }

        /// <summary>
        /// For example, with an empty list and pets [dead, alive, alive], the second and third pets
        /// are added and the loop breaks at two, so the player is not tried. The size check runs
        /// before each add.
        /// </summary>
        public void GetNextFighters( ref List<BattleStageUnit> fighters )
        {
            int i = 0;
            for(; i < _pets.Count; i++ )
            {
                if(fighters.Count == 2)
                {
                    break;
                }

                _SelectFighter( _pets[ i ], fighters );
            }
            
            // The player is tried only when every pet was visited and the list still holds fewer
            // than two fighters; with no pets the player is tried at once.
            if(i == _pets.Count && fighters.Count < 2)
            {
                _SelectFighter( _player, fighters );
            }
        }

        public void ActivePlayerAI( bool active )
        {
            _builder.ActivePlayerAI( _player, active );
        }

        /// <summary>
        /// Dead units are skipped silently, and no other state is checked.
        /// </summary>
        private void _SelectFighter( BattleStageUnit unit, List<BattleStageUnit> fighters )
        {
            if ( !unit.IsDead )
            {
                fighters.Add( unit );
            }
        }
    }
}
