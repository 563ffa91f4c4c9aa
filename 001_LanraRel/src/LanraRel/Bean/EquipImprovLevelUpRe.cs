/*
 * Holds ret, point and level plus pIndex, and encodes them as tagged fields with ids 1, 2, 3 and
 * 62, each written only when non-zero and the record closed by a zero byte. unmarshal reverses
 * this by reading tags until id 0.
 */
using System;
namespace LanraRel.Bean {
public class EquipImprovLevelUpRe : IBean {
public const int BEAN_TYPE = 121904;
public int pIndex;
public int ret;
public int point;
public int level;

public EquipImprovLevelUpRe(int ret, int point, int level)
{
this.ret = ret;
this.point = point;
this.level = level;
}

public EquipImprovLevelUpRe()
{
}

public void reset() {
ret = 0;
point = 0;
level = 0;
}

public void assign(ref EquipImprovLevelUpRe b) {
ret = b.ret;
point = b.point;
level = b.level;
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
public static EquipImprovLevelUpRe create() {
return new EquipImprovLevelUpRe();
}
public OctetsStream marshal(OctetsStream s) {
if (ret != 0) {
s.marshal1(1<<2).marshal(ret);
}
if (point != 0) {
s.marshal1(2<<2).marshal(point);
}
if (level != 0) {
s.marshal1(3<<2).marshal(level);
}
if (pIndex != 0) {
s.marshal1(62<<2).marshal(pIndex);
}
return s.marshal1(0);
}
/// <summary>
/// Each tag's high bits pick the field and its low two bits, n, tell unmarshalInt how the value is
/// stored; ids with no case are passed to unmarshalSkipVar with n, so the loop resumes at the next
/// tag.
/// </summary>
public OctetsStream unmarshal(OctetsStream s) {
init();
for (;;) {
int m = s.unmarshalUInt1();
int n = m & 3;
switch (m >> 2) {
case 0: return s;
case 1: ret = s.unmarshalInt(n); break;
case 2: point = s.unmarshalInt(n); break;
case 3: level = s.unmarshalInt(n); break;
case 62: pIndex = s.unmarshalInt(n); break;
default: s.unmarshalSkipVar(n); break;
}
}
}
}
}
