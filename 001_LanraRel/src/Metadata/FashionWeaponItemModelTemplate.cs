/*
 * Reads four weapon model entries for a fashion item and weapon type, one per hand for each
 * gender. Each model is preceded by a presence flag. When the flag is false, the field keeps the
 * ModelInfo created at construction instead of becoming null, unlike the array-based templates.
 */
using System.IO;

// This source file is automatically generated, please do not modify.
namespace Metadata
{
    public sealed class FashionWeaponItemModelTemplate : Template, ILoadable 
    {
        public WeaponItemTemplate.ModelInfo male_left_hand_model = new WeaponItemTemplate.ModelInfo();
        public WeaponItemTemplate.ModelInfo male_right_hand_model = new WeaponItemTemplate.ModelInfo();
        public WeaponItemTemplate.ModelInfo female_left_hand_model = new WeaponItemTemplate.ModelInfo();
        public WeaponItemTemplate.ModelInfo female_right_hand_model = new WeaponItemTemplate.ModelInfo();
        public int fashionId = 0;
        public int weaponType = 0;

        public override void Load (Unique.IO.IOctetsReader reader)
        {
            fashionId = reader.ReadInt32();
            weaponType = reader.ReadInt32();
                // The four flags are read in fixed order: male left, male right, female left,
                // female right.
                if(reader.ReadBoolean())
                {
                    male_left_hand_model = MetaFactory.Create(10781) as WeaponItemTemplate.ModelInfo;
                    male_left_hand_model.Load(reader);
                }
                if(reader.ReadBoolean())
                {
                    male_right_hand_model = MetaFactory.Create(10781) as WeaponItemTemplate.ModelInfo;
                    male_right_hand_model.Load(reader);
                }
                if(reader.ReadBoolean())
                {
                    female_left_hand_model = MetaFactory.Create(10781) as WeaponItemTemplate.ModelInfo;
                    female_left_hand_model.Load(reader);
                }
                if(reader.ReadBoolean())
                {
                    female_right_hand_model = MetaFactory.Create(10781) as WeaponItemTemplate.ModelInfo;
                    female_right_hand_model.Load(reader);
                }
            // The inherited id is read after all four models.
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType() { return 10249; }
    }
}
