/*
 * Reply record 120047 for entering a room: a result code, a nested RoomRoleInfo, a list of
 * MapItem, a room type and a list of ints. Fields are tagged like the other beans, with field 2 a
 * nested bean and fields 3 and 5 lists. Each list is written as a two-byte header, a count, then
 * its elements. unmarshal calls init first, so the nested bean and both lists start fresh before
 * tags are read into them.
 */
using System;
using System.Collections.Generic;
namespace LanraRel.Bean
{
public class EnterRoomRe : IBean
{
public const int BEAN_TYPE = 120047;
public int pIndex;
/// <summary>
/// 错误信息
/// </summary>
public int ret;
/// <summary>
/// 创建者已经房间信息
/// </summary>
public RoomRoleInfo otherRoleInfo;
/// <summary>
/// 房间地图掉落物
/// </summary>
public List<MapItem> mapItem;
/// <summary>
/// 房间类型//RoomSpace.RoomType
/// </summary>
public int roomType;
/// <summary>
/// 额外参数
/// </summary>
public List<int> parms;

/// <summary>
/// A null otherRoleInfo is replaced by a new instance, and both collections are copied into new
/// lists. A null collection gives an empty list, so the fields are never null after this
/// constructor.
/// </summary>
public EnterRoomRe(int ret, RoomRoleInfo otherRoleInfo, ICollection<MapItem> mapItem, int roomType, ICollection<int> parms)
{
this.ret = ret;
this.otherRoleInfo = otherRoleInfo != null ? otherRoleInfo : RoomRoleInfo.create();
this.mapItem = new List<MapItem>();
if(mapItem != null)
{
this.mapItem.AddRange(mapItem);
}
this.roomType = roomType;
this.parms = new List<int>();
if(parms != null)
{
this.parms.AddRange(parms);
}
} // EnterRoomRe

public EnterRoomRe()
{
otherRoleInfo = RoomRoleInfo.create();
mapItem = new List<MapItem>();
parms = new List<int>();
}

public void reset()
{
ret = 0;
otherRoleInfo.reset();
mapItem.Clear();
roomType = 0;
parms.Clear();
}

/// <summary>
/// otherRoleInfo is filled in place from b's, and the lists are cleared and refilled from b's
/// elements, so this object keeps its own List instances.
/// </summary>
public void assign(ref EnterRoomRe b)
{
ret = b.ret;
otherRoleInfo.assign(ref b.otherRoleInfo);
mapItem.Clear();
if(b.mapItem != null)
{
mapItem.AddRange(b.mapItem);
}
roomType = b.roomType;
parms.Clear();
if(b.parms != null)
{
parms.AddRange(b.parms);
}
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
/// <summary>
/// This replaces the nested bean and both lists with new objects, dropping anything read earlier.
/// </summary>
public void init()
{
otherRoleInfo = RoomRoleInfo.create();
mapItem = new List<MapItem>();
parms = new List<int>();
}

public static EnterRoomRe create()
{
var bean = new EnterRoomRe();
return bean;
}

public OctetsStream marshal(OctetsStream s)
{
if( ret != default(int) ) // VariantType
{
s.marshal1(4).marshal(ret);
}
// Remember where the stream ended so the nested bean can be cut off again if it adds almost
// nothing.
int __pos = s.size();
otherRoleInfo.marshal(s.marshal1(10));
// Tag 10 is field 2 with type bits 2. If the tag and the nested bean together took fewer than 3
// bytes, the stream is resized back, so that entry is not sent; the reader then keeps the fresh
// instance made by init.
if(s.size() - __pos < 3) // restore
{
s.resize(__pos);
}
if(mapItem != null && mapItem.Count > 0) // VariantType
{
// Header 3842 is 0x0F02. 0x0F is field 3 with type bits 3, which case 3 requires, and 0x02 is the
// sub byte whose low three bits give the element type.
s.marshal2(3842).marshalUInt(mapItem.Count);
for(int i = 0;i < mapItem.Count; ++i)
{
s.marshal(mapItem[i]);
}
}
if( roomType != default(int) ) // VariantType
{
s.marshal1(16).marshal(roomType);
}
if(parms != null && parms.Count > 0) // VariantType
{
// 5888 is 0x1700: 0x17 is field 5 with type bits 3, followed by a sub byte of 0.
s.marshal2(5888).marshalUInt(parms.Count);
for(int i = 0;i < parms.Count; ++i)
{
s.marshal(parms[i]);
}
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
ret = s.unmarshalInt(bvt);
break;
case 2:
s.unmarshalBean(otherRoleInfo, bvt);
break;
case 3:
mapItem.Clear();
// A list is only accepted with type bits 3; any other value is skipped as an ordinary field,
// leaving mapItem empty.
if( bvt != 3 ) // set type mismatch. unrecognizable
{
s.unmarshalSkipVar(bvt);
break;
}
bvt = s.unmarshalUInt1();
// The sub byte must be below 8; higher bits mean an element kind this reader does not know, so the
// whole list is skipped.
if((bvt >> 3) > 0) // skip unknown
{
s.unmarshalSkipVarSub(bvt);
break;
}
bvt &= 7;
int __mapItemCount = s.unmarshalUInt();
// Preallocation is capped at 0x10000 (65536), while the loop still reads the full count. For
// example, a count of 70000 reserves 65536 slots and grows past them.
mapItem.Capacity = __mapItemCount < 0x10000 ? __mapItemCount : 0x10000;
for(int __xx = __mapItemCount; __xx > 0; --__xx)
{
// Each element is a new MapItem decoded with the element type from the sub byte.
mapItem.Add(s.unmarshalBeanKV(MapItem.create(), bvt));
}
break;
case 4:
roomType = s.unmarshalInt(bvt);
break;
case 5:
parms.Clear();
if( bvt != 3 ) // set type mismatch. unrecognizable
{
s.unmarshalSkipVar(bvt);
break;
}
bvt = s.unmarshalUInt1();
if((bvt >> 3) > 0) // skip unknown
{
s.unmarshalSkipVarSub(bvt);
break;
}
bvt &= 7;
int __parmsCount = s.unmarshalUInt();
parms.Capacity = __parmsCount < 0x10000 ? __parmsCount : 0x10000;
for(int __xx = __parmsCount; __xx > 0; --__xx)
{
parms.Add(s.unmarshalIntKV(bvt));
}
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
