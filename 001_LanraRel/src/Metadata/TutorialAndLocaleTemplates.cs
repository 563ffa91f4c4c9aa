/*
 * Declares sealed metadata records that fill their public fields from a binary stream read through
 * IOctetsReader. Each Load reads its fields strictly in its own statement order, so that order
 * defines the byte layout. Top-level Template types read their inherited id last, while Config
 * types and nested IMetadata entries read no id. A list of nested records is stored as an Int32
 * count followed by a presence boolean per slot, and present slots are built with
 * MetaFactory.Create using the code the nested type's GetMetadataType returns.
 * FunctionDescConfig.GetDesc looks up description text in the loaded FunctionDescConfig.
 */
using System;
using System.Xml.Serialization;

using System.IO;

using System.Runtime;


using Unique.IO;
using Unique;
using Lua;


namespace Metadata
{
/// <summary>
/// Dialog record whose stream layout is segmentId, five strings (content, voice, name, atlas path,
/// sprite name), pos and playcount as Int32, and the inherited id at the end.
/// </summary>
public  sealed class StoryDialogTemplate : Template, ILoadable
{
    public Int32 segmentId;
    public LocaleText content;
    public String voice;
    public LocaleText name;
    public String imageAtlasPath;
    public String imageSpriteName;
    public Int32 pos;
    public Int32 playcount;
    public StoryDialogTemplate()
    {
    }
    /// <summary>
    /// Reads must stay in this exact order. A reordered or missing read shifts every later field
    /// onto the wrong bytes, and the error is not detected here.
    /// </summary>
    public override void Load(IOctetsReader reader)
    {
        segmentId = reader.ReadInt32();
        content.text = reader.ReadString();
        voice = reader.ReadString();
        name.text = reader.ReadString();
        imageAtlasPath = reader.ReadString();
        imageSpriteName = reader.ReadString();
        pos = reader.ReadInt32();
        playcount = reader.ReadInt32();
        // id follows every data field in the stream, as in every Template-derived Load below.
        this.id = reader.ReadInt32();
    }
    public override ushort GetMetadataType()
    {
        // Fixed type code for this record. Every type in this file returns a different code.
        return 10694;
    }
        
}
    
    

    ///<summary>
    //成就目标
    ///</summary>
public  sealed class TargetAchievementTemplate : Template, ILoadable
{
    public Int32 achievementType;
    public LocaleText iconSpritePath;
    public LocaleText iconSprite;
    public LocaleText iconNamePath;
    public LocaleText iconName;
    public TargetAchievementTemplate()
    {
    }
    /// <summary>
    /// Layout is one Int32 followed by four strings filling the LocaleText fields in declaration
    /// order, then id.
    /// </summary>
    public override void Load(IOctetsReader reader)
    {
        achievementType = reader.ReadInt32();
        iconSpritePath.text = reader.ReadString();
        iconSprite.text = reader.ReadString();
        iconNamePath.text = reader.ReadString();
        iconName.text = reader.ReadString();
        this.id = reader.ReadInt32();
    }
    public override ushort GetMetadataType()
    {
        return 10708;
    }
        
}
    
    

    ///<summary>
    //时间控制
    ///</summary>
public  sealed class TimeControllerTemplate : Template, ILoadable
{
    public Int32 time_type;
    public Int32 refresh_type;
    public String time_start1;
    public String time_end1;
    public String time_start2;
    public String time_end2;
    public String time_start3;
    public String time_end3;
    public String time_start4;
    public String time_end4;
    public TimeControllerTemplate()
    {
    }
    /// <summary>
    /// The four start/end pairs are stored interleaved (start1, end1, start2, end2, and so on), not
    /// as all starts followed by all ends. The strings are stored as read and are not parsed here.
    /// </summary>
    public override void Load(IOctetsReader reader)
    {
        time_type = reader.ReadInt32();
        refresh_type = reader.ReadInt32();
        time_start1 = reader.ReadString();
        time_end1 = reader.ReadString();
        time_start2 = reader.ReadString();
        time_end2 = reader.ReadString();
        time_start3 = reader.ReadString();
        time_end3 = reader.ReadString();
        time_start4 = reader.ReadString();
        time_end4 = reader.ReadString();
        this.id = reader.ReadInt32();
    }
    public override ushort GetMetadataType()
    {
        return 10715;
    }
        
}
    
    

    ///<summary>
    //头衔
    ///</summary>
public  sealed class TitleTemplate : Template, ILoadable
{
    public Int32 title_id;
    public LocaleText name;
    public Int32 type;
    public Int32 quality;
    public String pic_path;
    public LocaleText description;
    public StatItem[] stat_items;
    public Int32 period;
    public String active_time;
    public String logout_time;
    public byte hide_when_not_obtain;
    public Int32 achiev_id;
    public Int32 target_window;
    public TitleTemplate()
    {
    }
    /// <summary>
    /// Layout: title_id, name, type, quality, pic_path, description, a stat list, period, two time
    /// strings, one byte, achiev_id, target_window, then id.
    /// </summary>
    public override void Load(IOctetsReader reader)
    {
        title_id = reader.ReadInt32();
        name.text = reader.ReadString();
        type = reader.ReadInt32();
        quality = reader.ReadInt32();
        pic_path = reader.ReadString();
        description.text = reader.ReadString();
        // The Int32 count sets the array length before any entry is read. A count of 0 gives an
        // empty array and reads no flags. A negative count makes the array allocation throw
        // OverflowException.
        stat_items = new StatItem[reader.ReadInt32()];
        for(int i=0; i<stat_items.Length; ++i)
        {
            // Each slot carries its own presence flag. For example, count 2 with flags true then
            // false loads stat_items[0] and leaves stat_items[1] null, with no bytes consumed for
            // the empty slot.
            if (reader.ReadBoolean())
            {
                // The code passed here equals StatItem.GetMetadataType. The cast expects Create to
                // return a StatItem for it.
                stat_items[i] = (StatItem)MetaFactory.Create(10728);
                stat_items[i].Load(reader);
            }
        }
        period = reader.ReadInt32();
        active_time = reader.ReadString();
        logout_time = reader.ReadString();
        // Read as a raw byte rather than with ReadBoolean, so any byte value is kept as stored.
        hide_when_not_obtain = reader.ReadByte();
        achiev_id = reader.ReadInt32();
        target_window = reader.ReadInt32();
        this.id = reader.ReadInt32();
    }
    public override ushort GetMetadataType()
    {
        return 10727;
    }
        
/// <summary>
/// Entry of TitleTemplate.stat_items. It has no id, and its whole layout is two Int32s: type then
/// value.
/// </summary>
public sealed class StatItem : IMetadata, ILoadable
{
    public Int32 type;
    public Int32 value;
    public StatItem()
    {
    }
    public void Load(IOctetsReader reader)
    {
        type = reader.ReadInt32();
        value = reader.ReadInt32();
    }
    public ushort GetMetadataType()
    {
        return 10728;
    }
        
}
    
}
    
    

    ///<summary>
    //爬塔
    ///</summary>
public  sealed class OriginTowerTeamTemplate : Template, ILoadable
{
    public LocaleText towerName;
    public LocaleText towerDesc;
    public Int32 recommendFightPower;
    public Int32 lockFightPower;
    public Int32 stageId;
    public Int32 firstAward;
    public Int32 dailyAward;
    public Int32 helpAward;
    public Int32 levelType;
    public float limitTime;
    public Int32 level;
    public float attack;
    public float armor;
    public float hp;
    /// <summary>
    /// Starts as an empty array so an instance that was never loaded exposes a zero-length list
    /// instead of null. Load replaces it.
    /// </summary>
    public Int32[] affixes = new Int32[0];
    public Int32 elements_main_element;
    public Int32 elements_fire;
    public Int32 elements_ice;
    public Int32 elements_lightning;
    public OriginTowerTeamTemplate()
    {
    }
    /// <summary>
    /// Layout: two strings, seven Int32s, limitTime as a float, level as an Int32, three floats,
    /// the affix list, four element Int32s, then id.
    /// </summary>
    public override void Load(IOctetsReader reader)
    {
        towerName.text = reader.ReadString();
        towerDesc.text = reader.ReadString();
        recommendFightPower = reader.ReadInt32();
        lockFightPower = reader.ReadInt32();
        stageId = reader.ReadInt32();
        firstAward = reader.ReadInt32();
        dailyAward = reader.ReadInt32();
        helpAward = reader.ReadInt32();
        levelType = reader.ReadInt32();
        limitTime = reader.ReadSingle();
        level = reader.ReadInt32();
        attack = reader.ReadSingle();
        armor = reader.ReadSingle();
        hp = reader.ReadSingle();
        // Plain Int32 lists have only a count prefix and no per-slot presence flags, unlike the
        // object lists in this file.
        affixes = new int[reader.ReadInt32()];
        for(int i=0; i<affixes.Length; ++i)
        {
            affixes[i] = reader.ReadInt32();
        }
        elements_main_element = reader.ReadInt32();
        elements_fire = reader.ReadInt32();
        elements_ice = reader.ReadInt32();
        elements_lightning = reader.ReadInt32();
        this.id = reader.ReadInt32();
    }
    public override ushort GetMetadataType()
    {
        return 10472;
    }
        
}
    
    

    ///<summary>
    //城主之路
    ///</summary>
public  sealed class TowerBattleBaseTemplate : Template, ILoadable
{
    public LocaleText towerName;
    public LocaleText towerDesc;
    public Int32 recommendFightPower;
    public Int32 lockFightPower;
    public Int32 stageId;
    public Int32 firstAward;
    public Int32 dailyAward;
    public Int32 uiDailyAward;
    public Int32 levelType;
    public float limitTime;
    public Int32 level;
    public float attack;
    public float armor;
    public float hp;
    public Int32[] affixes = new Int32[0];
    public Int32 elements_main_element;
    public Int32 elements_fire;
    public Int32 elements_ice;
    public Int32 elements_lightning;
    public TowerBattleBaseTemplate()
    {
    }
    /// <summary>
    /// Byte layout matches OriginTowerTeamTemplate field for field. The only difference is that the
    /// eighth value, an Int32 in both, lands in uiDailyAward where that type has helpAward.
    /// </summary>
    public override void Load(IOctetsReader reader)
    {
        towerName.text = reader.ReadString();
        towerDesc.text = reader.ReadString();
        recommendFightPower = reader.ReadInt32();
        lockFightPower = reader.ReadInt32();
        stageId = reader.ReadInt32();
        firstAward = reader.ReadInt32();
        dailyAward = reader.ReadInt32();
        uiDailyAward = reader.ReadInt32();
        levelType = reader.ReadInt32();
        limitTime = reader.ReadSingle();
        level = reader.ReadInt32();
        attack = reader.ReadSingle();
        armor = reader.ReadSingle();
        hp = reader.ReadSingle();
        // The length prefix replaces the initial empty array. A count of 0 leaves an empty,
        // non-null array.
        affixes = new int[reader.ReadInt32()];
        for(int i=0; i<affixes.Length; ++i)
        {
            affixes[i] = reader.ReadInt32();
        }
        elements_main_element = reader.ReadInt32();
        elements_fire = reader.ReadInt32();
        elements_ice = reader.ReadInt32();
        elements_lightning = reader.ReadInt32();
        this.id = reader.ReadInt32();
    }
    public override ushort GetMetadataType()
    {
        return 10730;
    }
        
}
    
    

    ///<summary>
    //玩法成就
    ///</summary>
[Export(ExportFlags.Client | ExportFlags.Server)]
public  sealed class WorldAchievementTemplate : Template, ILoadable
{
    public Int32 achievementType;
    public Int32 param1;
    public WorldAchievementTemplate()
    {
    }
    /// <summary>
    /// Three Int32s: achievementType, param1, then id.
    /// </summary>
    public override void Load(IOctetsReader reader)
    {
        achievementType = reader.ReadInt32();
        param1 = reader.ReadInt32();
        this.id = reader.ReadInt32();
    }
    public override ushort GetMetadataType()
    {
        return 10785;
    }
        
}
    
    

    ///<summary>
    //教学按钮信息
    ///</summary>
public  sealed class TrainingTutorialButtonTemplate : Template, ILoadable
{
    public LocaleText name;
    public FuncStats[] funcs;
    public TrainingTutorialButtonTemplate()
    {
    }
    /// <summary>
    /// The name is followed by a flagged list of FuncStats. Absent slots stay null in funcs.
    /// </summary>
    public override void Load(IOctetsReader reader)
    {
        name.text = reader.ReadString();
        funcs = new FuncStats[reader.ReadInt32()];
        for(int i=0; i<funcs.Length; ++i)
        {
            if (reader.ReadBoolean())
            {
                // Code 10732 matches FuncStats.GetMetadataType, which the cast relies on.
                funcs[i] = (FuncStats)MetaFactory.Create(10732);
                funcs[i].Load(reader);
            }
        }
        this.id = reader.ReadInt32();
    }
    public override ushort GetMetadataType()
    {
        return 10731;
    }
        
/// <summary>
/// Function entry of TrainingTutorialButtonTemplate.funcs. It holds a type string and three typed
/// parameter lists, each read in turn.
/// </summary>
public sealed class FuncStats : IMetadata, ILoadable
{
    public String functionType;
    public Int32[] intParams;
    public String[] stringParams;
    public float[] floatParams;
    public FuncStats()
    {
            }
    /// <summary>
    /// Each list's count is read immediately before its own elements. For example, counts 2, 0 and
    /// 1 consume two Int32s, nothing, and one float after the functionType string, and leave
    /// stringParams as an empty array rather than null.
    /// </summary>
    public void Load(IOctetsReader reader)
    {
        functionType = reader.ReadString();
        intParams = new int[reader.ReadInt32()];
        for(int i=0; i<intParams.Length; ++i)
        {
            intParams[i] = reader.ReadInt32();
        }
        stringParams = new string[reader.ReadInt32()];
        for(int i=0; i<stringParams.Length; ++i)
        {
            stringParams[i] = reader.ReadString();
        }
        floatParams = new float[reader.ReadInt32()];
        for(int i=0; i<floatParams.Length; ++i)
        {
            floatParams[i] = reader.ReadSingle();
        }
    }
    public ushort GetMetadataType()
    {
        return 10732;
    }
            
}
    
}
    
    

    ///<summary>
    //教学内容
    ///</summary>
public  sealed class TrainingTutorialProcessTemplate : Template, ILoadable
{
    public LocaleText name;
    public Int32 unlock_level;
    public Int32 unlock_map_level;
    public bool hide_pet;
    public StepStats[] step_stats;
    public TrainingTutorialProcessTemplate()
    {
    }
    /// <summary>
    /// Layout: name, two unlock Int32s, hide_pet as a boolean, a flagged StepStats list, then id.
    /// </summary>
    public override void Load(IOctetsReader reader)
    {
        name.text = reader.ReadString();
        unlock_level = reader.ReadInt32();
        unlock_map_level = reader.ReadInt32();
        hide_pet = reader.ReadBoolean();
        step_stats = new StepStats[reader.ReadInt32()];
        for(int i=0; i<step_stats.Length; ++i)
        {
            if (reader.ReadBoolean())
            {
                // Code 10738 matches StepStats.GetMetadataType.
                step_stats[i] = (StepStats)MetaFactory.Create(10738);
                step_stats[i].Load(reader);
            }
        }
        this.id = reader.ReadInt32();
    }
    public override ushort GetMetadataType()
    {
        return 10733;
    }
        
/// <summary>
/// Top part of a tutorial step: a visibility flag, a text, and two button Int32s.
/// </summary>
public sealed class Top : IMetadata, ILoadable
{
    public bool visible;
    public LocaleText text;
    public Int32 button1;
    public Int32 button2;
    public Top()
    {
    }
    public void Load(IOctetsReader reader)
    {
        visible = reader.ReadBoolean();
        text.text = reader.ReadString();
        button1 = reader.ReadInt32();
        button2 = reader.ReadInt32();
    }
    public ushort GetMetadataType()
    {
        return 10739;
    }
        
}
    
    
/// <summary>
/// Picture entry whose layout is identity and path as strings, then scale as a float.
/// </summary>
public sealed class PictureItem : IMetadata, ILoadable
{
    public String identity;
    public String path;
    public float scale;
    public PictureItem()
    {
    }
    public void Load(IOctetsReader reader)
    {
        identity = reader.ReadString();
        path = reader.ReadString();
        scale = reader.ReadSingle();
    }
    public ushort GetMetadataType()
    {
        return 10737;
    }
        
}
    
    
public sealed class Picture : IMetadata, ILoadable
{
    public bool visible;
    public PictureItem[] pictures;
    public Picture()
    {
    }
    /// <summary>
    /// The visible flag is read before the list, so it comes first in the stream even when the list
    /// is empty.
    /// </summary>
    public void Load(IOctetsReader reader)
    {
        visible = reader.ReadBoolean();
        pictures = new PictureItem[reader.ReadInt32()];
        for(int i=0; i<pictures.Length; ++i)
        {
            if (reader.ReadBoolean())
            {
                // Code 10737 matches PictureItem.GetMetadataType. Absent slots leave null entries
                // in pictures.
                pictures[i] = (PictureItem)MetaFactory.Create(10737);
                pictures[i].Load(reader);
            }
        }
    }
    public ushort GetMetadataType()
    {
        return 10736;
    }
        
}
    
    
/// <summary>
/// Bottom part of a step. Layout: visible, name, text, achieveId, button1, button2.
/// </summary>
public sealed class Bottom : IMetadata, ILoadable
{
    public bool visible;
    public LocaleText name;
    public LocaleText text;
    public Int32 achieveId;
    public Int32 button1;
    public Int32 button2;
    public Bottom()
    {
    }
    public void Load(IOctetsReader reader)
    {
        visible = reader.ReadBoolean();
        name.text = reader.ReadString();
        text.text = reader.ReadString();
        achieveId = reader.ReadInt32();
        button1 = reader.ReadInt32();
        button2 = reader.ReadInt32();
    }
    public ushort GetMetadataType()
    {
        return 10734;
    }
        
}
    
    
/// <summary>
/// Guide part of a step: guideId as an Int32, delayTime as a float, changeStepId as an Int32.
/// </summary>
public sealed class Guide : IMetadata, ILoadable
{
    public Int32 guideId;
    public float delayTime;
    public Int32 changeStepId;
    public Guide()
    {
    }
    public void Load(IOctetsReader reader)
    {
        guideId = reader.ReadInt32();
        delayTime = reader.ReadSingle();
        changeStepId = reader.ReadInt32();
    }
    public ushort GetMetadataType()
    {
        return 10735;
    }
        
}
    
    
/// <summary>
/// One tutorial step. Its id is a field declared here rather than an inherited Template id, and it
/// is read first instead of last.
/// </summary>
public sealed class StepStats : IMetadata, ILoadable
{
    public Int32 id;
    public Top top;
    public Picture picture;
    public Bottom bottom;
    public Guide guide;
    public bool hideJoyStick;
    public bool hideSkillButton;
    public bool hideEnergyBar;
    public bool showMask;
    public bool showBackground;
    public bool hideExit;
    public bool needKillSummonMonsters;
    public StepStats()
    {
    }
    public void Load(IOctetsReader reader)
    {
        id = reader.ReadInt32();
        // Each of the four optional parts has a presence flag, followed by its body only when
        // true. For example, flags true, false, false, true read Top and Guide bodies and leave
        // picture and bottom null.
        if(reader.ReadBoolean())
        {
            top = (Top)MetaFactory.Create(10739);
            top.Load(reader);
        }
        if(reader.ReadBoolean())
        {
            picture = (Picture)MetaFactory.Create(10736);
            picture.Load(reader);
        }
        if(reader.ReadBoolean())
        {
            bottom = (Bottom)MetaFactory.Create(10734);
            bottom.Load(reader);
        }
        if(reader.ReadBoolean())
        {
            guide = (Guide)MetaFactory.Create(10735);
            guide.Load(reader);
        }
        // These seven flags are always read after the optional parts, whichever parts were
        // present, in the order listed.
        hideJoyStick = reader.ReadBoolean();
        hideSkillButton = reader.ReadBoolean();
        hideEnergyBar = reader.ReadBoolean();
        showMask = reader.ReadBoolean();
        showBackground = reader.ReadBoolean();
        hideExit = reader.ReadBoolean();
        needKillSummonMonsters = reader.ReadBoolean();
    }
    public ushort GetMetadataType()
    {
        return 10738;
    }
        
}
    
}
    
    

    ///<summary>
    //教学信息
    ///</summary>
public  sealed class TrainingTutorialTemplate : Template, ILoadable
{
    public Int32 career;
    public Int32[] trainings;
    public TrainingTutorialTemplate()
    {
    }
    /// <summary>
    /// career comes first, then an Int32 list of trainings with no presence flags, then id.
    /// </summary>
    public override void Load(IOctetsReader reader)
    {
        career = reader.ReadInt32();
        trainings = new int[reader.ReadInt32()];
        for(int i=0; i<trainings.Length; ++i)
        {
            trainings[i] = reader.ReadInt32();
        }
        this.id = reader.ReadInt32();
    }
    public override ushort GetMetadataType()
    {
        return 10740;
    }
        
}
    
    

    ///<summary>
    //通用播音
    ///</summary>
public  sealed class CommonLocaleConfig : Config, ILoadable
{
    public LocaleText has_no_affix_partner_title;
    public LocaleText has_no_affix_partner_content;
    public LocaleText yes;
    public LocaleText loading;
    public LocaleText inputCdKey;
    public LocaleText cdKeyError;
    public LocaleText paraError;
    public LocaleText reserve1;
    public LocaleText reserve2;
    public LocaleText reserve3;
    public LocaleText reserve4;
    public LocaleText reserve5;
    public LocaleText reserve6;
    public LocaleText reserve7;
    public LocaleText reserve8;
    public LocaleText reserve9;
    public LocaleText reserve10;
    public CommonLocaleConfig()
    {
    }
    /// <summary>
    /// Seventeen strings with no count prefix, in declaration order. As a Config it reads no id, so
    /// the stream holds exactly these strings.
    /// </summary>
    public override void Load(IOctetsReader reader)
    {
        has_no_affix_partner_title.text = reader.ReadString();
        has_no_affix_partner_content.text = reader.ReadString();
        yes.text = reader.ReadString();
        loading.text = reader.ReadString();
        inputCdKey.text = reader.ReadString();
        cdKeyError.text = reader.ReadString();
        paraError.text = reader.ReadString();
        reserve1.text = reader.ReadString();
        reserve2.text = reader.ReadString();
        reserve3.text = reader.ReadString();
        reserve4.text = reader.ReadString();
        reserve5.text = reader.ReadString();
        reserve6.text = reader.ReadString();
        reserve7.text = reader.ReadString();
        reserve8.text = reader.ReadString();
        reserve9.text = reader.ReadString();
        reserve10.text = reader.ReadString();
    }
    public override ushort GetMetadataType()
    {
        return 10144;
    }
        
}
    
    

    ///<summary>
    //功能描述
    ///</summary>
public  sealed class FunctionDescConfig : Config, ILoadable
{
    public LocaleText help_button_text;
    public LocaleText title;
    public LocaleText click_blank;
    public DescItem[] descItems;
    public FunctionDescConfig()
    {
    }
    /// <summary>
    /// Returns the desc of the first loaded DescItem whose descId equals the argument. With entries
    /// {5}, null and {7}, GetDesc(7) skips the null slot and returns the third entry's text, while
    /// GetDesc(9) logs and returns an empty string.
    /// </summary>
    public static string GetDesc(Int32 descId)
    {
        // The result is null when no FunctionDescConfig is available, which leads to the final
        // error path.
        FunctionDescConfig config = MetadataManager.Instance.GetConfig<FunctionDescConfig>(false);
        if (config != null)
        {
            if (config.descItems != null)
            {
                foreach (DescItem descItem in config.descItems)
                {
                    // Null slots come from entries whose presence flag was false in Load.
                    if(descItem != null)
                    {
                        if(descItem.descId == descId)
                        {
                            // The first match wins, so any later entry with the same descId is
                            // never returned.
                            return descItem.desc;
                        }
                    }
                }
            }            
            // Reached when descItems is null or no entry matches. The error is written to standard
            // error and the caller gets an empty string, not an exception.
            Console.Error.WriteLine("invalid descId for FunctionDescConfig : descId = {0}", descId);
            return string.Empty;
        }
        // The config itself is missing. It is handled the same way: logged, and an empty string
        // returned.
        Console.Error.WriteLine("FunctionDescConfig == null");
        return string.Empty;
    }
    /// <summary>
    /// Three strings, then a flagged DescItem list. There is no id because this is a Config.
    /// </summary>
    public override void Load(IOctetsReader reader)
    {
        help_button_text.text = reader.ReadString();
        title.text = reader.ReadString();
        click_blank.text = reader.ReadString();
        descItems = new DescItem[reader.ReadInt32()];
        for(int i=0; i<descItems.Length; ++i)
        {
            if (reader.ReadBoolean())
            {
                // Code 10261 matches DescItem.GetMetadataType.
                descItems[i] = (DescItem)MetaFactory.Create(10261);
                descItems[i].Load(reader);
            }
        }
    }
    public override ushort GetMetadataType()
    {
        return 10260;
    }
        
/// <summary>
/// Lookup entry for GetDesc: descId as an Int32, then the text.
/// </summary>
public sealed class DescItem : IMetadata, ILoadable
{
    public Int32 descId;
    public LocaleText desc;
    public DescItem()
    {
    }
    public void Load(IOctetsReader reader)
    {
        descId = reader.ReadInt32();
        desc.text = reader.ReadString();
    }
    public ushort GetMetadataType()
    {
        return 10261;
    }
        
}
    
}
    
    

    ///<summary>
    //退出游戏配置文本
    ///</summary>
public  sealed class GameQuitLocaleConfig : Config, ILoadable
{
    public LocaleText title_text;
    public LocaleText content_text;
    public LocaleText confirm_text;
    public GameQuitLocaleConfig()
    {
    }
    /// <summary>
    /// Three strings in title, content, confirm order, with no id.
    /// </summary>
    public override void Load(IOctetsReader reader)
    {
        title_text.text = reader.ReadString();
        content_text.text = reader.ReadString();
        confirm_text.text = reader.ReadString();
    }
    public override ushort GetMetadataType()
    {
        return 10272;
    }
        
}
    
    

public  sealed class UIActivityFailedConfig : Config, ILoadable
{
    public LocaleText[] failedStrings;
    public LocaleText backMainCity;
    public LocaleText tryAgain;
    public UIActivityFailedConfig()
    {
    }
    public override void Load(IOctetsReader reader)
    {
        // A variable-length text list with a count prefix but no per-slot flags, so every slot
        // consumes exactly one string. Each element's text is assigned directly inside the array.
        failedStrings = new LocaleText[reader.ReadInt32()];
        for(int i=0; i<failedStrings.Length; ++i)
        {
            failedStrings[i].text = reader.ReadString();
        }
        // These two fixed strings follow the list, so their position depends on the count read
        // above.
        backMainCity.text = reader.ReadString();
        tryAgain.text = reader.ReadString();
    }
    public override ushort GetMetadataType()
    {
        return 10743;
    }
        
}
    
    

    ///<summary>
    //UIConnect相关文本
    ///</summary>
public  sealed class UIConnectLocaleConfig : Config, ILoadable
{
    public LocaleText connecting_text;
    public LocaleText loading_text;
    public LocaleText start_reconnect_text;
    public LocaleText connect_manytimes_text;
    public LocaleText connect_lose_text;
    public LocaleText connect_success_text;
    public LocaleText connect_failure_text;
    public LocaleText connect_timesup_text;
    public LocaleText connect_lose_title_text;
    public LocaleText connect_lose_content_text;
    public LocaleText connect_error_title_text;
    public LocaleText connect_error_content_text;
    public LocaleText start_relogin_text;
    public LocaleText login_manytimes_text;
    public LocaleText login_lose_text;
    public LocaleText login_timesout_text;
    public LocaleText login_success_text;
    public LocaleText login_failure_text;
    public LocaleText reconnect_hint1;
    public LocaleText reconnect_hint2;
    public LocaleText reconnect_hint3;
    public LocaleText reconnect_hint4;
    public LocaleText reconnect_hint5;
    public LocaleText reconnect_hint6;
    public LocaleText reconnect_hint7;
    public LocaleText reconnect_hint8;
    public LocaleText reconnect_hint9;
    public LocaleText reconnect_hint10;
    public LocaleText queuing_content1;
    public LocaleText queuing_content2;
    public LocaleText queuing_hint1;
    public LocaleText queuing_hint2;
    public UIConnectLocaleConfig()
    {
    }
    /// <summary>
    /// Thirty-two strings with no count prefix. Adding, removing or reordering a field here changes
    /// which stored string each later field receives.
    /// </summary>
    public override void Load(IOctetsReader reader)
    {
        connecting_text.text = reader.ReadString();
        loading_text.text = reader.ReadString();
        start_reconnect_text.text = reader.ReadString();
        connect_manytimes_text.text = reader.ReadString();
        connect_lose_text.text = reader.ReadString();
        connect_success_text.text = reader.ReadString();
        connect_failure_text.text = reader.ReadString();
        connect_timesup_text.text = reader.ReadString();
        connect_lose_title_text.text = reader.ReadString();
        connect_lose_content_text.text = reader.ReadString();
        connect_error_title_text.text = reader.ReadString();
        connect_error_content_text.text = reader.ReadString();
        start_relogin_text.text = reader.ReadString();
        login_manytimes_text.text = reader.ReadString();
        login_lose_text.text = reader.ReadString();
        login_timesout_text.text = reader.ReadString();
        login_success_text.text = reader.ReadString();
        login_failure_text.text = reader.ReadString();
        reconnect_hint1.text = reader.ReadString();
        reconnect_hint2.text = reader.ReadString();
        reconnect_hint3.text = reader.ReadString();
        reconnect_hint4.text = reader.ReadString();
        reconnect_hint5.text = reader.ReadString();
        reconnect_hint6.text = reader.ReadString();
        reconnect_hint7.text = reader.ReadString();
        reconnect_hint8.text = reader.ReadString();
        reconnect_hint9.text = reader.ReadString();
        reconnect_hint10.text = reader.ReadString();
        queuing_content1.text = reader.ReadString();
        queuing_content2.text = reader.ReadString();
        queuing_hint1.text = reader.ReadString();
        queuing_hint2.text = reader.ReadString();
    }
    public override ushort GetMetadataType()
    {
        return 10744;
    }
        
}
    
    

public  sealed class UIFightWindowLocaleConfig : Config, ILoadable
{
    public LocaleText labelBattleTimeLeft;
    public LocaleText labelWorldBossBattleTimeLeft;
    public LocaleText labelChallengeBattleTimeLeft;
    public LocaleText labelBattleTimeElapsed;
    public LocaleText labelMonsterWaveLeft;
    public LocaleText potion_full_text;
    public LocaleText potion_disable_text;
    public LocaleText potion_no_count_text;
    public UIFightWindowLocaleConfig()
    {
    }
    /// <summary>
    /// Eight strings with no id.
    /// </summary>
    public override void Load(IOctetsReader reader)
    {
        labelBattleTimeLeft.text = reader.ReadString();
        labelWorldBossBattleTimeLeft.text = reader.ReadString();
        labelChallengeBattleTimeLeft.text = reader.ReadString();
        labelBattleTimeElapsed.text = reader.ReadString();
        labelMonsterWaveLeft.text = reader.ReadString();
        potion_full_text.text = reader.ReadString();
        potion_disable_text.text = reader.ReadString();
        potion_no_count_text.text = reader.ReadString();
    }
    public override ushort GetMetadataType()
    {
        return 10745;
    }
        
}
    
    

    ///<summary>
    //UIHpChangedNumber绘制配置
    ///</summary>
public  sealed class UIHpChangedNumberConfig : Config, ILoadable
{
    /// <summary>
    /// Every field below is overwritten by Load, so these initial values apply only to an instance
    /// that has not been loaded.
    /// </summary>
    public float blockSpriteScale = 1.2f;
    public float normalDamageSpriteScale = 2.8f;
    public float criticalDamageSpriteScale = 2f;
    public float phase1SizeCoeff = 0.3f;
    public float phase2SizeCoeff = 0.35f;
    public float phase1Time = 0.1f;
    public float phase2Time = 0.2f;
    public float phase3Time = 0.3f;
    public float phase3MoveSpeed = 15f;
    public Int32 maxBufferSize = 12;
    public Int32 maxUICount = 8;
    public Int32 petNumberBase = 35;
    public Int32 criticalNumberBase = 16;
    public Int32 normalNumberBase;
    public Int32 healNumberBase;
    public Int32 block = 34;
    public Int32 critical = 33;
    public Int32 petCritical = 52;
    public Int32 localeIndex;
    public Int32 dotIndex = 10;
    public String[] spriteNames;
    public float hugeDamageSpriteScale = 2f;
    public long minValueOfHugeNum = 1000L;
    public Int32 discardFrontCount = 10;
    public float maxShowTime = 5f;
    public float recountTime = 10f;
    public float reduceRate = 0.03f;
    public UIHpChangedNumberConfig()
    {
    }
    /// <summary>
    /// The stream order is this method's order, not the declaration order. spriteNames is declared
    /// before hugeDamageSpriteScale but is read last.
    /// </summary>
    public override void Load(IOctetsReader reader)
    {
        blockSpriteScale = reader.ReadSingle();
        normalDamageSpriteScale = reader.ReadSingle();
        criticalDamageSpriteScale = reader.ReadSingle();
        phase1SizeCoeff = reader.ReadSingle();
        phase2SizeCoeff = reader.ReadSingle();
        phase1Time = reader.ReadSingle();
        phase2Time = reader.ReadSingle();
        phase3Time = reader.ReadSingle();
        phase3MoveSpeed = reader.ReadSingle();
        maxBufferSize = reader.ReadInt32();
        maxUICount = reader.ReadInt32();
        petNumberBase = reader.ReadInt32();
        criticalNumberBase = reader.ReadInt32();
        normalNumberBase = reader.ReadInt32();
        healNumberBase = reader.ReadInt32();
        block = reader.ReadInt32();
        critical = reader.ReadInt32();
        petCritical = reader.ReadInt32();
        localeIndex = reader.ReadInt32();
        dotIndex = reader.ReadInt32();
        hugeDamageSpriteScale = reader.ReadSingle();
        // The only 64-bit read in this file. The stream holds eight bytes here, not four.
        minValueOfHugeNum = reader.ReadInt64();
        discardFrontCount = reader.ReadInt32();
        maxShowTime = reader.ReadSingle();
        recountTime = reader.ReadSingle();
        reduceRate = reader.ReadSingle();
        // The sprite name list comes at the very end, as a count followed by that many strings.
        spriteNames = new String[reader.ReadInt32()];
        for(int i=0; i<spriteNames.Length; ++i)
        {
            spriteNames[i] = reader.ReadString();
        }
    }
    public override ushort GetMetadataType()
    {
        return 10746;
    }
        
}
    
    

    ///<summary>
    //绘制字体数字
    ///</summary>
public  sealed class UIHPChangedNumberTemplate : Template, ILoadable
{
    public String name;
    public Int32 powDivis;
    public Int32 maxDigit;
    public Int32[] powIndex;
    public Int32[] powMap;
    public float[] divisors;
    public UIHPChangedNumberTemplate()
    {
    }
    /// <summary>
    /// Layout: name, powDivis, maxDigit, three length-prefixed lists (powIndex, powMap, divisors),
    /// then id.
    /// </summary>
    public override void Load(IOctetsReader reader)
    {
        name = reader.ReadString();
        powDivis = reader.ReadInt32();
        maxDigit = reader.ReadInt32();
        // The three list lengths are read independently. This code does not tie them to maxDigit
        // or to each other.
        powIndex = new int[reader.ReadInt32()];
        for(int i=0; i<powIndex.Length; ++i)
        {
            powIndex[i] = reader.ReadInt32();
        }
        powMap = new int[reader.ReadInt32()];
        for(int i=0; i<powMap.Length; ++i)
        {
            powMap[i] = reader.ReadInt32();
        }
        divisors = new float[reader.ReadInt32()];
        for(int i=0; i<divisors.Length; ++i)
        {
            divisors[i] = reader.ReadSingle();
        }
        this.id = reader.ReadInt32();
    }
    public override ushort GetMetadataType()
    {
        return 10747;
    }
        
}
    
    

public  sealed class UILevelLocaleConfig : Config, ILoadable
{
    public LocaleText text_chooseDifficulty;
    public LocaleText text_lootItem;
    public LocaleText text_difficulty_level1;
    public LocaleText text_difficulty_level2;
    public LocaleText text_difficulty_level3;
    public LocaleText text_consume_ap;
    public LocaleText text_challenge;
    public LocaleText text_start;
    public UILevelLocaleConfig()
    {
    }
    /// <summary>
    /// Eight strings in declaration order, with no id.
    /// </summary>
    public override void Load(IOctetsReader reader)
    {
        text_chooseDifficulty.text = reader.ReadString();
        text_lootItem.text = reader.ReadString();
        text_difficulty_level1.text = reader.ReadString();
        text_difficulty_level2.text = reader.ReadString();
        text_difficulty_level3.text = reader.ReadString();
        text_consume_ap.text = reader.ReadString();
        text_challenge.text = reader.ReadString();
        text_start.text = reader.ReadString();
    }
    public override ushort GetMetadataType()
    {
        return 10749;
    }
        
}
}
