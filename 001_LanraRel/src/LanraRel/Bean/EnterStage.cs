/*
 * Request record 81 that names a stage and its context: difficulty, a map-work position, another
 * role's id, chamber settings and several counters. marshal writes fields 1 to 11 in order, with
 * tags 4 through 44 (id << 2), skips every zero field, and appends pIndex as field 62 and a
 * closing zero byte. unmarshal maps each id back to its field and skips ids it does not know.
 */
using System;
namespace LanraRel.Bean
{
public class EnterStage : IBean
{
public const int BEAN_TYPE = 81;
public int pIndex;
/// <summary>
/// 关卡ID
/// </summary>
public int stageId;
/// <summary>
/// 难度
/// </summary>
public int difficulty;
/// <summary>
/// 图纸的sql原始Id，非图纸列表下标
/// </summary>
public int mapWorkPos;
/// <summary>
/// 其他玩家id
/// </summary>
public long otherRid;
/// <summary>
/// 当前材料关怪物房间ID
/// </summary>
public int chamberId;
/// <summary>
/// 当前材料关卡难度
/// </summary>
public int chamberDifficulty;
/// <summary>
/// 已攻破怪物巢穴的数量
/// </summary>
public int famNum;
/// <summary>
/// 今日已掠夺图纸关卡的次数
/// </summary>
public int mapWorkFamNum;
/// <summary>
/// 公会战洞穴数量
/// </summary>
public int guildFam;
/// <summary>
/// 每日关卡
/// </summary>
public int dailyStage;
/// <summary>
/// 亲密度宝箱数量
/// </summary>
public int teamFamNum;

/// <summary>
/// Sets all eleven data fields; pIndex stays at its default until setPIndex is called.
/// </summary>
public EnterStage(int stageId, int difficulty, int mapWorkPos, long otherRid, int chamberId, int chamberDifficulty, int famNum, int mapWorkFamNum, int guildFam, int dailyStage, int teamFamNum)
{
this.stageId = stageId;
this.difficulty = difficulty;
this.mapWorkPos = mapWorkPos;
this.otherRid = otherRid;
this.chamberId = chamberId;
this.chamberDifficulty = chamberDifficulty;
this.famNum = famNum;
this.mapWorkFamNum = mapWorkFamNum;
this.guildFam = guildFam;
this.dailyStage = dailyStage;
this.teamFamNum = teamFamNum;
} // EnterStage

public EnterStage()
{
}

/// <summary>
/// Zeroes the eleven data fields but not pIndex; assign below copies the same eleven fields, also
/// without pIndex.
/// </summary>
public void reset()
{
stageId = 0;
difficulty = 0;
mapWorkPos = 0;
otherRid = 0;
chamberId = 0;
chamberDifficulty = 0;
famNum = 0;
mapWorkFamNum = 0;
guildFam = 0;
dailyStage = 0;
teamFamNum = 0;
}

public void assign(ref EnterStage b)
{
stageId = b.stageId;
difficulty = b.difficulty;
mapWorkPos = b.mapWorkPos;
otherRid = b.otherRid;
chamberId = b.chamberId;
chamberDifficulty = b.chamberDifficulty;
famNum = b.famNum;
mapWorkFamNum = b.mapWorkFamNum;
guildFam = b.guildFam;
dailyStage = b.dailyStage;
teamFamNum = b.teamFamNum;
}

public int Type()
{
return BEAN_TYPE;
}

public int reType()
{
return 0;
}

public int initSize()
{
return 1 << 6;
}

public int getPIndex()
{
return pIndex;
}

public void setPIndex(int pIndex)
{
this.pIndex = pIndex;
}

public int maxSize()
{
return 1 << 8;
}
public void init()
{
}

public static EnterStage create()
{
var bean = new EnterStage();
return bean;
}

/// <summary>
/// Because zero fields are left out, a record with only stageId 5 set is tag 4, the value 5, then
/// the closing zero byte.
/// </summary>
public OctetsStream marshal(OctetsStream s)
{
if( stageId != default(int) ) // VariantType
{
s.marshal1(4).marshal(stageId);
}
if( difficulty != default(int) ) // VariantType
{
s.marshal1(8).marshal(difficulty);
}
if( mapWorkPos != default(int) ) // VariantType
{
s.marshal1(12).marshal(mapWorkPos);
}
// otherRid is the only 64-bit field here; tag 16 is field 4, which the reader decodes with
// unmarshalLong.
if( otherRid != default(long) ) // VariantType
{
s.marshal1(16).marshal(otherRid);
}
if( chamberId != default(int) ) // VariantType
{
s.marshal1(20).marshal(chamberId);
}
if( chamberDifficulty != default(int) ) // VariantType
{
s.marshal1(24).marshal(chamberDifficulty);
}
if( famNum != default(int) ) // VariantType
{
s.marshal1(28).marshal(famNum);
}
if( mapWorkFamNum != default(int) ) // VariantType
{
s.marshal1(32).marshal(mapWorkFamNum);
}
if( guildFam != default(int) ) // VariantType
{
s.marshal1(36).marshal(guildFam);
}
if( dailyStage != default(int) ) // VariantType
{
s.marshal1(40).marshal(dailyStage);
}
if( teamFamNum != default(int) ) // VariantType
{
s.marshal1(44).marshal(teamFamNum);
}
// pIndex uses id 62 (tag 248), well above the data ids 1 to 11, and the reader handles it in case
// 62.
if( pIndex != default(int) ) // VariantType
{
s.marshal1(248).marshal(pIndex);
}
return s.marshal1(0);
}

/// <summary>
/// init does nothing in this bean, so a field whose tag is absent keeps the value it had before
/// this call.
/// </summary>
public OctetsStream unmarshal(OctetsStream s)
{
init();
while(true)
{
// Each pass reads one tag byte. The field id is vt >> 2 and bvt = vt & 3 is passed to the reader;
// for example, tag 44 gives id 11, teamFamNum, with bvt 0.
int vt = s.unmarshalUInt1();
int bvt = vt & 3;
switch(vt >> 2)
{
case 0:
return s;
case 1:
stageId = s.unmarshalInt(bvt);
break;
case 2:
difficulty = s.unmarshalInt(bvt);
break;
case 3:
mapWorkPos = s.unmarshalInt(bvt);
break;
case 4:
otherRid = s.unmarshalLong(bvt);
break;
case 5:
chamberId = s.unmarshalInt(bvt);
break;
case 6:
chamberDifficulty = s.unmarshalInt(bvt);
break;
case 7:
famNum = s.unmarshalInt(bvt);
break;
case 8:
mapWorkFamNum = s.unmarshalInt(bvt);
break;
case 9:
guildFam = s.unmarshalInt(bvt);
break;
case 10:
dailyStage = s.unmarshalInt(bvt);
break;
case 11:
teamFamNum = s.unmarshalInt(bvt);
break;
case 62:
pIndex = s.unmarshalInt(bvt);
break;
// Ids with no case here are skipped by their type bits, so a stream that carries ids above 11
// still parses.
default:
s.unmarshalSkipVar(bvt);
break;
}
}
}
}
}
