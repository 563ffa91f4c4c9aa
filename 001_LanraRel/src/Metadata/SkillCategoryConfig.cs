/*
 * Per-career tables of skill categories and skill entries; each entry carries a skill id string, a
 * name, a category bit mask and a priority. SkillCategoryConfig.Load reads five optional
 * CareerSkillCategoryConfig blocks in a fixed order (emberblade, kitsune, engineer, doll,
 * monster), each preceded by a presence flag. GetPlayerSkillCategory and GetPlayerSkillPriority
 * choose a career block through GetPlayerSkills, then scan its skillContainer for the first entry
 * whose skillID text contains the requested id.
 */
using System;
using System.Collections.Generic;
using Unique;
using Unique.IO;
using Client;

namespace Metadata
{
    /// <summary>
    /// Load reads the fields in declaration order: the skillID string, the name string,
    /// categoriesMask as an int and priority as a float.
    /// </summary>
    public sealed class SkillCategoryConfigItem : IMetadata, ILoadable
    {
        public string skillID = string.Empty;
        public string name = "undefined";
        public int categoriesMask = 0;
        public float priority = 0f;

        /// <summary>
        /// 从 reader 中反序列化数据
        /// </summary>
        /// <param name="reader"></param>
        public void Load(IOctetsReader reader)
        {
            skillID = reader.ReadString();
            name = reader.ReadString();
            categoriesMask = reader.ReadInt32();
            priority = reader.ReadSingle();
        }

        /// <summary>
        /// 获得本类型对应的 MetadataType
        /// </summary>
        /// <returns></returns>
        public ushort GetMetadataType()
        {
            return 10632;
        }
    }

    /// <summary>
    /// Holds a list of category names and a list of skill entries. Load reads a count-prefixed
    /// string list, then a count-prefixed list of entries, each entry behind a presence flag.
    /// </summary>
    public sealed class CareerSkillCategoryConfig : IMetadata, ILoadable
    {
        public List<string> skillCategories = new List<string>();
        public List<SkillCategoryConfigItem> skillContainer = new List<SkillCategoryConfigItem>();

        /// <summary>
        /// 从 reader 中反序列化数据
        /// </summary>
        /// <param name="reader"></param>
        public void Load(IOctetsReader reader)
        {
            int size0 = reader.ReadInt32();
            // The initializers make both lists non-null, so a reload normally clears and refills
            // them; the null branch runs only if a list was set to null elsewhere.
            if (this.skillCategories == null)
            {
                this.skillCategories = new List<string>(size0);
            }
            else
            {
                this.skillCategories.Clear();
            }
            for (int i = 0; i < size0; ++i)
            {
                // Category strings have no presence flag, so every slot is filled.
                this.skillCategories.Add(null);
                this.skillCategories[i] = reader.ReadString();
            }
            int size1 = reader.ReadInt32();
            if (this.skillContainer == null)
            {
                this.skillContainer = new List<SkillCategoryConfigItem>(size1);
            }
            else
            {
                this.skillContainer.Clear();
            }
            for (int i = 0; i < size1; ++i)
            {
                // Skill entries whose flag is false stay null in the list.
                this.skillContainer.Add(null);
                if (reader.ReadBoolean())
                {
                    this.skillContainer[i] = (SkillCategoryConfigItem)MetaFactory.Create(10632);
                    this.skillContainer[i].Load(reader);
                }
            }
        }

        /// <summary>
        /// 获得本类型对应的 MetadataType
        /// </summary>
        /// <returns></returns>
        public ushort GetMetadataType()
        {
            return 10078;
        }
    }

    public sealed class SkillCategoryConfig : Config, ILoadable
    {
        /// <summary>
        /// Every career block starts as an empty instance. A block whose flag is false at load
        /// keeps its current value, so it does not become null.
        /// </summary>
        public CareerSkillCategoryConfig emberblade = new CareerSkillCategoryConfig();
        public CareerSkillCategoryConfig kitsune = new CareerSkillCategoryConfig();
        public CareerSkillCategoryConfig engineer = new CareerSkillCategoryConfig();
        public CareerSkillCategoryConfig doll = new CareerSkillCategoryConfig();
        public CareerSkillCategoryConfig monster = new CareerSkillCategoryConfig();
//hook: EXTEND MEMBER VARIABLE DEFINE
        public SkillCategoryConfig()
        {
        }
//hook: EXTEND CONSTRUCTOR
        public int GetPlayerSkillCategory(CareerType career, int skillID) 
        {
            // Takes the career's skillContainer and returns the mask of the first matching entry,
            // or 0 when no entry matches.
            var attributeList = GetPlayerSkills(career).skillContainer;
            return _GetSkillCategory(attributeList, skillID);
        }
        
        public float GetPlayerSkillPriority(CareerType career, int skillID) 
        {
            var attributeList = GetPlayerSkills(career).skillContainer;
            return _GetSkillPriority(attributeList, skillID);
        }
        
        public CareerSkillCategoryConfig GetPlayerSkills(CareerType career)
        {
            // Only Emberblade, Kitsune, Engineer and Doll map to a block. Any other career value
            // is logged to standard error and yields null; the monster field is not returned by
            // this method.
            if      (career == CareerType.Emberblade)       { return emberblade;
            } else if ( career == CareerType.Kitsune )      { return kitsune;
            } else if ( career == CareerType.Engineer )     { return engineer;
            } else if ( career == CareerType.Doll )         { return doll;
            } else {
                Console.Error.WriteLine("invalid career " + career);
                return null;
            }
        }
        
        /// <summary>
        /// Scans the list in order with a substring test of the entry's skillID text against the
        /// decimal form of the id. For example, an entry whose text is "1001" matches a query of
        /// 1001, and the first matching entry wins. No match gives 0f.
        /// </summary>
        private float _GetSkillPriority(List<SkillCategoryConfigItem> skillContainer, int skillID)
        {
            foreach(var item in skillContainer)
            {
                if(item.skillID.Contains(skillID.ToString()))
                {
                    return item.priority;
                }
            }
            return 0f;
        }

        /// <summary>
        /// Uses the same scan as _GetSkillPriority but returns categoriesMask, with 0 when nothing
        /// matches.
        /// </summary>
        private int _GetSkillCategory(List<SkillCategoryConfigItem> skillContainer, int skillID)
        {
            foreach(var item in skillContainer)
            {
                if(item.skillID.Contains(skillID.ToString()))
                {
                    return item.categoriesMask;
                }
            }
            return 0;
        }

//hook: EXTEND MEMBER FUNCTION

        /// <summary>
        /// 从 reader 中反序列化数据
        /// </summary>
        /// <param name="reader"></param>
        public override void Load(IOctetsReader reader)
        {
            // Blocks are read strictly in field order, and each one needs its presence flag even
            // when absent. A present block is a fresh factory instance that replaces the field.
            if (reader.ReadBoolean())
            {
                this.emberblade = (CareerSkillCategoryConfig)MetaFactory.Create(10078);
                this.emberblade.Load(reader);
            }
            if (reader.ReadBoolean())
            {
                this.kitsune = (CareerSkillCategoryConfig)MetaFactory.Create(10078);
                this.kitsune.Load(reader);
            }
            if (reader.ReadBoolean())
            {
                this.engineer = (CareerSkillCategoryConfig)MetaFactory.Create(10078);
                this.engineer.Load(reader);
            }
            if (reader.ReadBoolean())
            {
                this.doll = (CareerSkillCategoryConfig)MetaFactory.Create(10078);
                this.doll.Load(reader);
            }
            if (reader.ReadBoolean())
            {
                this.monster = (CareerSkillCategoryConfig)MetaFactory.Create(10078);
                this.monster.Load(reader);
            }
        }

        /// <summary>
        /// 获得本类型对应的 MetadataType
        /// </summary>
        /// <returns></returns>
        public override ushort GetMetadataType()
        {
            return 10631;
        }
//hook: UNREACHABLE METHODS
    }
}
