/*
 * Carries one 64-bit room id as record type 120046. marshal writes roomId under tag 4 (field 1)
 * and pIndex under tag 248 (field 62), leaving out any that are zero, then a closing zero byte.
 * unmarshal reads tags in the same scheme.
 */
using System;
namespace LanraRel.Bean
{
public class EnterRoom : IBean
{
public const int BEAN_TYPE = 120046;
public int pIndex;
/// <summary>
/// 房间id
/// </summary>
public long roomId;

public EnterRoom(long roomId)
{
this.roomId = roomId;
}

public EnterRoom()
{
}

public void reset()
{
roomId = 0;
}

public void assign(ref EnterRoom b)
{
roomId = b.roomId;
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

public static EnterRoom create()
{
var bean = new EnterRoom();
return bean;
}

public OctetsStream marshal(OctetsStream s)
{
if( roomId != default(long) ) // VariantType
{
s.marshal1(4).marshal(roomId);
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
int vt = s.unmarshalUInt1();
int bvt = vt & 3;
switch(vt >> 2)
{
case 0:
return s;
case 1:
// roomId is read with unmarshalLong because it is a long, and bvt selects how its bytes are
// decoded.
roomId = s.unmarshalLong(bvt);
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
