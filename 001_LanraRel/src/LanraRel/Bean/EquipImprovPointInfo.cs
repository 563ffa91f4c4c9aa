/*
 * Holds a pointId with its level and grade, plus pIndex, and converts them to and from an
 * OctetsStream. Fields use ids 1, 2, 3 and 62, each is omitted when zero, and a zero byte ends the
 * record; maxSize here returns 512 where the other records return 256.
 */
using System;
namespace LanraRel.Bean {
public class EquipImprovPointInfo : IBean {
public const int BEAN_TYPE = 2147296784;
public int pIndex;
public int pointId;
public int level;
public int grade;

public EquipImprovPointInfo(int pointId, int level, int grade)
{
this.pointId = pointId;
this.level = level;
this.grade = grade;
}

public EquipImprovPointInfo()
{
}

/// <summary>
/// Clears only the three payload fields; pIndex is changed only through setPIndex or decoding.
/// </summary>
public void reset() {
pointId = 0;
level = 0;
grade = 0;
}

public void assign(ref EquipImprovPointInfo b) {
pointId = b.pointId;
level = b.level;
grade = b.grade;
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
return 512;
}
public void init() {
}
public static EquipImprovPointInfo create() {
return new EquipImprovPointInfo();
}
public OctetsStream marshal(OctetsStream s) {
if (pointId != 0) {
s.marshal1(1<<2).marshal(pointId);
}
if (level != 0) {
s.marshal1(2<<2).marshal(level);
}
if (grade != 0) {
s.marshal1(3<<2).marshal(grade);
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
// Example: tag byte 9 gives id 9 >> 2 = 2 and kind 9 & 3 = 1, so level is read with
// unmarshalInt(1).
switch (m >> 2) {
case 0: return s;
case 1: pointId = s.unmarshalInt(n); break;
case 2: level = s.unmarshalInt(n); break;
case 3: grade = s.unmarshalInt(n); break;
case 62: pIndex = s.unmarshalInt(n); break;
default: s.unmarshalSkipVar(n); break;
}
}
}
}
}
