/*
 * Holds ret and a list of DropItemInfo entries plus pIndex. marshal writes ret under id 1, the
 * list under id 2 as a count followed by each entry, and pIndex under id 62, then a zero byte.
 * unmarshal first replaces the list through init, then fills fields by id until it reads id 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace LanraRel.Bean {
public class EquipInheritRe : IBean {
public const int BEAN_TYPE = 148;
public int pIndex;
public int ret;
public List<DropItemInfo> addToBagItems;

/// <summary>
/// Copies the given items into a new list, so later changes to the caller's collection do not alter
/// this one; a null argument gives an empty list.
/// </summary>
public EquipInheritRe(int ret, ICollection<DropItemInfo> addToBagItems)
{
this.ret = ret;
this.addToBagItems = new List<DropItemInfo>();
if (addToBagItems != null)
this.addToBagItems.AddRange(addToBagItems);
}

public EquipInheritRe()
{
this.addToBagItems = new List<DropItemInfo>();
}

public void reset() {
ret = 0;
addToBagItems.Clear();
}

public void assign(ref EquipInheritRe b) {
ret = b.ret;
addToBagItems.Clear();
if (b.addToBagItems != null)
addToBagItems.AddRange(b.addToBagItems);
}

public int Type() {
return BEAN_TYPE;
}
public int reType() {
return 0;
}
public int initSize() {
return 64;
}
public int getPIndex() {
return pIndex;
}
public void setPIndex(int pIndex) {
this.pIndex = pIndex;
}
public int maxSize() {
return 256;
}
/// <summary>
/// unmarshal calls this first, so decoding always starts from a new empty list rather than
/// appending to earlier contents.
/// </summary>
public void init() {
addToBagItems = new List<DropItemInfo>();
}
public static EquipInheritRe create() {
return new EquipInheritRe();
}
public OctetsStream marshal(OctetsStream s) {
if (ret != 0) {
s.marshal1(1<<2).marshal(ret);
}
// A null or empty list writes nothing for id 2.
if (addToBagItems != null && addToBagItems.Count > 0) {
s.marshal2(2818).marshalUInt(addToBagItems.Count);
for (int j=0; j<addToBagItems.Count; ++j) {
s.marshal(addToBagItems[j]);
}
}
if (pIndex != 0) {
s.marshal1(62<<2).marshal(pIndex);
}
return s.marshal1(0);
}
public OctetsStream unmarshal(OctetsStream s) {
init();
for (;;) {
int m = s.unmarshalUInt1();
int n = m & 3;
switch (m >> 2) {
case 0: return s;
case 1: ret = s.unmarshalInt(n); break;
case 2:
addToBagItems.Clear();
// Field 2 is read as a list only when its kind n is 3; any other kind is skipped as a plain value.
if (n != 3) {
s.unmarshalSkipVar(n);
}
else {
// A second byte follows: if any bit above its low three is set, the entry is skipped whole;
// otherwise those low three bits give the element kind passed to unmarshalBeanKV.
n = s.unmarshalUInt1();
if (n >> 3 != 0) {
s.unmarshalSkipVarSub(n);
}
else {
n &= 7;
int lenAddToBagItems = s.unmarshalUInt();
// Capacity is capped at 65536, so a large count read from the stream does not reserve huge memory
// up front. For example, a count of 100000 reserves 65536 and the list grows while entries are
// added.
addToBagItems.Capacity = lenAddToBagItems < 65536 ? lenAddToBagItems : 65536;
while (lenAddToBagItems > 0) {
addToBagItems.Add(s.unmarshalBeanKV(DropItemInfo.create(), n));
--lenAddToBagItems;
}
}
}
break;
case 62: pIndex = s.unmarshalInt(n); break;
default: s.unmarshalSkipVar(n); break;
}
}
}
}
}
