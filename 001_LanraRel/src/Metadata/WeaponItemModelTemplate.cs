/*
 * Holds four weapon model placements keyed by sex and hand, read as optional ModelInfo records
 * followed by the id. WeaponItemTemplate resolves its weapon_model_template id to this type to
 * choose a model.
 */
using System.IO;

using Unique;
using Unique.IO;

namespace Metadata
{
    public sealed class WeaponItemModelTemplate : Template , ILoadable
    {
        public WeaponItemModelTemplate()
        {

        }

        /// <summary>
        /// Each slot starts as an empty ModelInfo. When the record's presence flag is false, the
        /// slot keeps that non-null default instead of becoming null.
        /// </summary>
        public WeaponItemTemplate.ModelInfo male_left_hand_model = new WeaponItemTemplate.ModelInfo();
        public WeaponItemTemplate.ModelInfo male_right_hand_model = new WeaponItemTemplate.ModelInfo();
        public WeaponItemTemplate.ModelInfo female_left_hand_model = new WeaponItemTemplate.ModelInfo();
        public WeaponItemTemplate.ModelInfo female_right_hand_model = new WeaponItemTemplate.ModelInfo();

			public override void Load(IOctetsReader reader) 
			{
					  // Flags and records come in the fixed order male left, male right, female
					  // left, female right.
					  if (reader.ReadBoolean()) 
				{
							this.male_left_hand_model = (WeaponItemTemplate.ModelInfo)MetaFactory.Create(10781);
							this.male_left_hand_model.Load(reader);
				}
					  if (reader.ReadBoolean()) 
				{
							this.male_right_hand_model = (WeaponItemTemplate.ModelInfo)MetaFactory.Create(10781);
							this.male_right_hand_model.Load(reader);
				}
					  if (reader.ReadBoolean()) 
				{
							this.female_left_hand_model = (WeaponItemTemplate.ModelInfo)MetaFactory.Create(10781);
							this.female_left_hand_model.Load(reader);
				}
					  if (reader.ReadBoolean()) 
				{
							this.female_right_hand_model = (WeaponItemTemplate.ModelInfo)MetaFactory.Create(10781);
							this.female_right_hand_model.Load(reader);
				}
							this.id = reader.ReadInt32();
    		}

        public override ushort GetMetadataType()
        {
            return 10779;
        }

    }

}
