/*
 * Holds a stage id and difficulty under record type 111, with the same tag layout as the other
 * beans: field 1 is stageId, field 2 is difficulty, field 62 is pIndex, and a zero byte ends the
 * record. Its maxSize() returns 1 << 10, which is 1024.
 */
using System;
namespace LanraRel.Bean
{
public class EnterOldStage : IBean
{
public const int BEAN_TYPE = 111;
public int pIndex;
/// <summary>
/// 关卡ID
/// </summary>
public int stageId;
/// <summary>
/// 难度
/// </summary>
public int difficulty;

public EnterOldStage(int stageId, int difficulty)
{
this.stageId = stageId;
this.difficulty = difficulty;
}

public EnterOldStage()
{
}

public void reset()
{
stageId = 0;
difficulty = 0;
}

public void assign(ref EnterOldStage b)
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
return 1 << 10;
}
public void init()
{
}

public static EnterOldStage create()
{
var bean = new EnterOldStage();
return bean;
}

public OctetsStream marshal(OctetsStream s)
{
// A field equal to zero is never written, so unmarshal does not overwrite stageId unless tag 4 is
// present.
if( stageId != default(int) ) // VariantType
{
s.marshal1(4).marshal(stageId);
}
if( difficulty != default(int) ) // VariantType
{
s.marshal1(8).marshal(difficulty);
}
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
// vt & 3 keeps the encoding bits and vt >> 2 the field id; a zero byte gives id 0 and returns the
// stream.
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
default:
s.unmarshalSkipVar(bvt);
break;
}
}
}
}
}
