/*
 * Has no payload of its own: marshal writes at most pIndex under id 62 and the closing zero byte.
 * unmarshal reads tags until id 0, keeping only id 62 and skipping every other id.
 */
using System;
namespace LanraRel.Bean {
public class EquipImprovSkillRandom : IBean {
public const int BEAN_TYPE = 121907;
public int pIndex;

public EquipImprovSkillRandom()
{
}

/// <summary>
/// There are no payload fields to clear, and pIndex is left as it is.
/// </summary>
public void reset() {
}

public void assign(ref EquipImprovSkillRandom b) {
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
public static EquipImprovSkillRandom create() {
return new EquipImprovSkillRandom();
}
public OctetsStream marshal(OctetsStream s) {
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
case 62: pIndex = s.unmarshalInt(n); break;
default: s.unmarshalSkipVar(n); break;
}
}
}
}
}
