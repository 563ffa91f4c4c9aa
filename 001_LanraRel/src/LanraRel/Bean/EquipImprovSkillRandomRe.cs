/*
 * Holds ret, skillId and skillValues plus pIndex, and moves them to and from an OctetsStream as
 * tag-and-value pairs. The ids are 1, 2, 3 and 62, zero fields are left out, and a zero byte ends
 * the record.
 */
using System;
namespace LanraRel.Bean {
public class EquipImprovSkillRandomRe : IBean {
public const int BEAN_TYPE = 121908;
public int pIndex;
public int ret;
public int skillId;
public int skillValues;

public EquipImprovSkillRandomRe(int ret, int skillId, int skillValues)
{
this.ret = ret;
this.skillId = skillId;
this.skillValues = skillValues;
}

public EquipImprovSkillRandomRe()
{
}

public void reset() {
ret = 0;
skillId = 0;
skillValues = 0;
}

public void assign(ref EquipImprovSkillRandomRe b) {
ret = b.ret;
skillId = b.skillId;
skillValues = b.skillValues;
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
public static EquipImprovSkillRandomRe create() {
return new EquipImprovSkillRandomRe();
}
public OctetsStream marshal(OctetsStream s) {
// Since zero fields are skipped, an instance with every field 0, pIndex included, marshals to the
// single byte 0.
if (ret != 0) {
s.marshal1(1<<2).marshal(ret);
}
if (skillId != 0) {
s.marshal1(2<<2).marshal(skillId);
}
if (skillValues != 0) {
s.marshal1(3<<2).marshal(skillValues);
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
case 2: skillId = s.unmarshalInt(n); break;
case 3: skillValues = s.unmarshalInt(n); break;
case 62: pIndex = s.unmarshalInt(n); break;
// Unknown ids are skipped using their kind n rather than rejected.
default: s.unmarshalSkipVar(n); break;
}
}
}
}
}
