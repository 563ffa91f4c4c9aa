/*
 * Carries a stage id and difficulty as a tagged binary record whose Type() is 103. marshal writes
 * each non-zero field as a one-byte tag and its value, then a zero byte; unmarshal reads tags
 * until it meets that zero byte. The field id is the tag shifted right by 2 (tag 4 gives field 1,
 * tag 8 gives field 2), and the low two bits give the value's encoding.
 */
using System;
namespace LanraRel.Bean
{
public class EnterOldMapWorkStage : IBean
{
public const int BEAN_TYPE = 103;
public int pIndex;
/// <summary>
/// 关卡ID
/// </summary>
public int stageId;
/// <summary>
/// 难度
/// </summary>
public int difficulty;

public EnterOldMapWorkStage(int stageId, int difficulty)
{
this.stageId = stageId;
this.difficulty = difficulty;
}

public EnterOldMapWorkStage()
{
}

/// <summary>
/// pIndex is left untouched here, and assign likewise copies only stageId and difficulty.
/// </summary>
public void reset()
{
stageId = 0;
difficulty = 0;
}

public void assign(ref EnterOldMapWorkStage b)
{
stageId = b.stageId;
difficulty = b.difficulty;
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

public static EnterOldMapWorkStage create()
{
var bean = new EnterOldMapWorkStage();
return bean;
}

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
// 248 is 62 << 2, which the reader maps back to pIndex through case 62.
if( pIndex != default(int) ) // VariantType
{
s.marshal1(248).marshal(pIndex);
}
return s.marshal1(0);
}

public OctetsStream unmarshal(OctetsStream s)
{
init();
while(true)
{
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
case 62:
pIndex = s.unmarshalInt(bvt);
break;
// An unknown field id is skipped using its two type bits, so a record that carries extra fields
// still parses.
default:
s.unmarshalSkipVar(bvt);
break;
}
}
}
}
}
