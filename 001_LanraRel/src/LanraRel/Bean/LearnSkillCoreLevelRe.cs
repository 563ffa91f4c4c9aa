/*
 * Carries a skill core id, level, appearanceVersion and ret as four integer fields numbered 1 to
 * 4, plus pIndex at field 62. marshal emits a field only when it is non-zero and closes with a 0
 * byte. unmarshal reads tags in any order, splitting each one into a field number (tag>>2) and a
 * wire type (tag&3).
 */
namespace LanraRel.Bean
{
using System;

public class LearnSkillCoreLevelRe : IBean
{
	public const int BEAN_TYPE = 163;
	public int pIndex = 0;
	public int skillCoreId;
	public int level;
	public int appearanceVersion;
	public int ret;
	public LearnSkillCoreLevelRe(int skillCoreId, int level, int appearanceVersion, int ret)
	{
		this.skillCoreId = skillCoreId;
		this.level = level;
		this.appearanceVersion = appearanceVersion;
		this.ret = ret;
	}
	public LearnSkillCoreLevelRe()
	{
	}
	public void reset()
	{
		skillCoreId = 0;
		level = 0;
		appearanceVersion = 0;
		ret = 0;
	}
	public void assign(ref LearnSkillCoreLevelRe b)
	{
		skillCoreId = b.skillCoreId;
		level = b.level;
		appearanceVersion = b.appearanceVersion;
		ret = b.ret;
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
		return 64;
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
		return 256;
	}
	public void init()
	{
	}
	public static LearnSkillCoreLevelRe create()
	{
		LearnSkillCoreLevelRe b = new LearnSkillCoreLevelRe();
		return b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		if (skillCoreId != 0) {
			s.marshal1(4).marshal(skillCoreId);
		}
		if (level != 0) {
			s.marshal1(8).marshal(level);
		}
		if (appearanceVersion != 0) {
			s.marshal1(12).marshal(appearanceVersion);
		}
		if (ret != 0) {
			// Tag 16 is field 4 shifted left by two with wire type 0; the same formula gives 4, 8
			// and 12 for fields 1 to 3.
			s.marshal1(16).marshal(ret);
		}
		if (pIndex != 0) {
			s.marshal1(248).marshal(pIndex);
		}
		return s.marshal1(0);
	}
	public OctetsStream unmarshal(OctetsStream s)
	{
		init();
		while (true) {
			int tag = s.unmarshalUInt1();
			int wt = tag&3;
			switch (tag>>2) {
				case 0:
					return s;
				case 1: 	// skillCoreId
					skillCoreId = s.unmarshalInt(wt);
					break;
				case 2: 	// level
					level = s.unmarshalInt(wt);
					break;
				case 3: 	// appearanceVersion
					appearanceVersion = s.unmarshalInt(wt);
					break;
				case 4: 	// ret
					ret = s.unmarshalInt(wt);
					break;
				case 62: 	// pIndex
					pIndex = s.unmarshalInt(wt);
					break;
				// Field numbers this type does not know are skipped by wire type, so a stream
				// carrying extra fields still decodes the known ones.
				default:
					s.unmarshalSkipVar(wt);
					break;
			}
		}
	}
}
}
