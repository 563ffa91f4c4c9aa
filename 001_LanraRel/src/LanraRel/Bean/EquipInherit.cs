/*
 * Names a target item and a food item, each by an isEquiped flag and a position, plus pIndex.
 * marshal writes targetIsEquiped, targetPos, foodIsEquiped and foodPos under ids 1 to 4 and pIndex
 * under 62, omitting zeros and ending with a zero byte. unmarshal assigns fields by id until it
 * reads id 0.
 */
using System;
namespace LanraRel.Bean {
public class EquipInherit : IBean {
public const int BEAN_TYPE = 147;
public int pIndex;
public int targetIsEquiped;
public int targetPos;
public int foodIsEquiped;
public int foodPos;

/// <summary>
/// Sets the four payload fields; pIndex stays 0 until setPIndex or unmarshal assigns it.
/// </summary>
public EquipInherit(int targetIsEquiped, int targetPos, int foodIsEquiped, int foodPos)
{
this.targetIsEquiped = targetIsEquiped;
this.targetPos = targetPos;
this.foodIsEquiped = foodIsEquiped;
this.foodPos = foodPos;
}

public EquipInherit()
{
}

public void reset() {
targetIsEquiped = 0;
targetPos = 0;
foodIsEquiped = 0;
foodPos = 0;
}

public void assign(ref EquipInherit b) {
targetIsEquiped = b.targetIsEquiped;
targetPos = b.targetPos;
foodIsEquiped = b.foodIsEquiped;
foodPos = b.foodPos;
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
public void init() {
}
public static EquipInherit create() {
return new EquipInherit();
}
/// <summary>
/// A zero isEquiped flag or a zero position is not written at all, so only non-zero fields cost
/// space on the wire.
/// </summary>
public OctetsStream marshal(OctetsStream s) {
if (targetIsEquiped != 0) {
s.marshal1(1<<2).marshal(targetIsEquiped);
}
if (targetPos != 0) {
s.marshal1(2<<2).marshal(targetPos);
}
if (foodIsEquiped != 0) {
s.marshal1(3<<2).marshal(foodIsEquiped);
}
if (foodPos != 0) {
s.marshal1(4<<2).marshal(foodPos);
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
// Example: a tag byte of 12 is id 3 with kind 0 and fills foodIsEquiped; a byte of 248 is id 62
// and fills pIndex.
switch (m >> 2) {
case 0: return s;
case 1: targetIsEquiped = s.unmarshalInt(n); break;
case 2: targetPos = s.unmarshalInt(n); break;
case 3: foodIsEquiped = s.unmarshalInt(n); break;
case 4: foodPos = s.unmarshalInt(n); break;
case 62: pIndex = s.unmarshalInt(n); break;
default: s.unmarshalSkipVar(n); break;
}
}
}
}
}
