/*
 * Pairs an old and a new skill id with their old and new skill values, plus pIndex. marshal writes
 * the four values under ids 1 to 4 and pIndex under 62, omitting any that are zero, then a zero
 * byte. unmarshal reads tags in any order and assigns each by id until it meets id 0.
 */
using System;
namespace LanraRel.Bean {
public class EquipImprovSkillRandomCancel : IBean {
public const int BEAN_TYPE = 121909;
public int pIndex;
public int oldSkillId;
public int newSkillId;
public int oldSkillValues;
public int newSkillValues;

public EquipImprovSkillRandomCancel(int oldSkillId, int newSkillId, int oldSkillValues, int newSkillValues)
{
this.oldSkillId = oldSkillId;
this.newSkillId = newSkillId;
this.oldSkillValues = oldSkillValues;
this.newSkillValues = newSkillValues;
}

public EquipImprovSkillRandomCancel()
{
}

public void reset() {
oldSkillId = 0;
newSkillId = 0;
oldSkillValues = 0;
newSkillValues = 0;
}

public void assign(ref EquipImprovSkillRandomCancel b) {
oldSkillId = b.oldSkillId;
newSkillId = b.newSkillId;
oldSkillValues = b.oldSkillValues;
newSkillValues = b.newSkillValues;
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
public static EquipImprovSkillRandomCancel create() {
return new EquipImprovSkillRandomCancel();
}
public OctetsStream marshal(OctetsStream s) {
// Fields are written in id order 1, 2, 3, 4 and then 62, but the reader dispatches on each tag, so
// order on the wire does not matter to it.
if (oldSkillId != 0) {
s.marshal1(1<<2).marshal(oldSkillId);
}
if (newSkillId != 0) {
s.marshal1(2<<2).marshal(newSkillId);
}
if (oldSkillValues != 0) {
s.marshal1(3<<2).marshal(oldSkillValues);
}
if (newSkillValues != 0) {
s.marshal1(4<<2).marshal(newSkillValues);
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
// Example: the tag byte written for newSkillValues is 4 << 2 = 16, which decodes as id 4 with kind
// 0. A tag byte of 0 ends the record and returns the same stream, so calls can be chained.
switch (m >> 2) {
case 0: return s;
case 1: oldSkillId = s.unmarshalInt(n); break;
case 2: newSkillId = s.unmarshalInt(n); break;
case 3: oldSkillValues = s.unmarshalInt(n); break;
case 4: newSkillValues = s.unmarshalInt(n); break;
case 62: pIndex = s.unmarshalInt(n); break;
default: s.unmarshalSkipVar(n); break;
}
}
}
}
}
