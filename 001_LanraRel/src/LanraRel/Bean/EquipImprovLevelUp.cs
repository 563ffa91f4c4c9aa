/*
 * Carries one point value plus pIndex, writing each non-zero field to an OctetsStream as a tag
 * byte and value, and reading them back until a zero tag. A tag byte holds the field id shifted
 * left two bits, so point is id 1 and pIndex id 62.
 */
using System;
namespace LanraRel.Bean {
public class EquipImprovLevelUp : IBean {
public const int BEAN_TYPE = 121903;
public int pIndex;
public int point;

public EquipImprovLevelUp(int point)
{
this.point = point;
}

public EquipImprovLevelUp()
{
}

public void reset() {
point = 0;
}

public void assign(ref EquipImprovLevelUp b) {
point = b.point;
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
public static EquipImprovLevelUp create() {
return new EquipImprovLevelUp();
}
public OctetsStream marshal(OctetsStream s) {
// Zero fields are not written, so a default instance marshals to just the closing zero byte.
if (point != 0) {
s.marshal1(1<<2).marshal(point);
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
case 1: point = s.unmarshalInt(n); break;
case 62: pIndex = s.unmarshalInt(n); break;
default: s.unmarshalSkipVar(n); break;
}
}
}
}
}
