/*
 * Carries a skill core id and a level, serialized as tagged fields: tag 4 is field 1 and tag 8 is
 * field 2, both wire type 0. pIndex is kept at field 62 (tag 248), and a 0 byte ends the record.
 * Zero-valued fields are omitted when writing.
 */
namespace LanraRel.Bean
{
using System;

public class LearnSkillCoreLevel : IBean
{
	public const int BEAN_TYPE = 162;
	public int pIndex = 0;
	public int skillCoreId;
	public int level;
	public LearnSkillCoreLevel(int skillCoreId, int level)
	{
		this.skillCoreId = skillCoreId;
		this.level = level;
	}
	public LearnSkillCoreLevel()
	{
	}
	public void reset()
	{
		skillCoreId = 0;
		level = 0;
	}
	public void assign(ref LearnSkillCoreLevel b)
	{
		skillCoreId = b.skillCoreId;
		level = b.level;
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
	public static LearnSkillCoreLevel create()
	{
		LearnSkillCoreLevel b = new LearnSkillCoreLevel();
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
		if (pIndex != 0) {
			s.marshal1(248).marshal(pIndex);
		}
		return s.marshal1(0);
	}
	public OctetsStream unmarshal(OctetsStream s)
	{
		// init does nothing here, so a field missing from the stream, such as a zero level that
		// was never written, keeps the value this object held before the call.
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
				case 62: 	// pIndex
					pIndex = s.unmarshalInt(wt);
					break;
				default:
					s.unmarshalSkipVar(wt);
					break;
			}
		}
	}
}
}
