/*
 * Holds model info for each gender of a fashion item and picks one entry by gender, career and
 * skin style. The arrays are laid out with three skin styles per career, so the index is 3 *
 * careerIndex + skinStyle. _GetCareerIndex maps careers to 0 through 3, and any career it does not
 * list falls back to 0. Load fills both arrays from the stream behind presence flags and reads the
 * inherited id last.
 */
using System.IO;

// This source file is automatically generated, please do not modify.
namespace Metadata
{
    public sealed class FashionItemModelTemplate : Template, ILoadable 
    {
        public WeaponItemTemplate.ModelInfo[] male_model_paths_new = new WeaponItemTemplate.ModelInfo[12];
        public WeaponItemTemplate.ModelInfo[] female_model_paths_new = new WeaponItemTemplate.ModelInfo[12];

        /// <summary>
        /// An index past the array end falls back to element 0. For example, Doll (career index 3)
        /// with skinStyle 2 gives 11, which fits the 12-element default, while skinStyle 3 gives 12
        /// and returns element 0. The result is null when the chosen slot's presence flag was
        /// false.
        /// </summary>
        public WeaponItemTemplate.ModelInfo GetModelInfo(Client.GenderType gender, Client.CareerType career, int skinStyle)
        {
            int careerIndex = _GetCareerIndex(career);
            WeaponItemTemplate.ModelInfo modelInfo= null;
            if(gender == Client.GenderType.Male)
            {
                modelInfo = male_model_paths_new[0];
                int id = 3 * careerIndex + skinStyle;
                if( id < male_model_paths_new.Length)
                    modelInfo = male_model_paths_new[id];
            }
            else
            {
                modelInfo = female_model_paths_new[0];
                int id = 3 * careerIndex + skinStyle;
                if( id < female_model_paths_new.Length)
                    modelInfo = female_model_paths_new[id];
            }
            
            return modelInfo;
        }

        /// <summary>
        /// Any career not matched below, including the one commented on this line, yields 0.
        /// </summary>
        private int _GetCareerIndex(Client.CareerType career)
        {
            int careerIndex = 0; //战士
            if(career == Client.CareerType.Kitsune)
                careerIndex = 1; //妖狐盗
            else if(career == Client.CareerType.Engineer)
                careerIndex = 2; //工程师
            else if(career == Client.CareerType.Doll)
                careerIndex = 3; //人偶术士
            return careerIndex;
        }

        public override void Load (Unique.IO.IOctetsReader reader)
        {
            male_model_paths_new = new WeaponItemTemplate.ModelInfo[reader.ReadInt32()];
            for (int male_model_paths_newIndex=0 ; male_model_paths_newIndex<male_model_paths_new.Length ; ++male_model_paths_newIndex)
            {
                if(reader.ReadBoolean())
                {
                    male_model_paths_new[male_model_paths_newIndex] = MetaFactory.Create(10781) as WeaponItemTemplate.ModelInfo;
                    male_model_paths_new[male_model_paths_newIndex].Load(reader);
                }
            }
            female_model_paths_new = new WeaponItemTemplate.ModelInfo[reader.ReadInt32()];
            for (int female_model_paths_newIndex=0 ; female_model_paths_newIndex<female_model_paths_new.Length ; ++female_model_paths_newIndex)
            {
                if(reader.ReadBoolean())
                {
                    female_model_paths_new[female_model_paths_newIndex] = MetaFactory.Create(10781) as WeaponItemTemplate.ModelInfo;
                    female_model_paths_new[female_model_paths_newIndex].Load(reader);
                }
            }
            // The id inherited from Template is read only after both model arrays.
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType() { return 10245; }
    }
}
