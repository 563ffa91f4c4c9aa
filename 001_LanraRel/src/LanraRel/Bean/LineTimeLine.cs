/*
 * Holds five strings, str1 to str5, encoded as fields 1 to 5 with wire type 1, plus pIndex at
 * field 62. The constructors, reset, assign and init all replace null with an empty string, so
 * marshal can read Length without a null check. An empty string is not written at all.
 */
namespace LanraRel.Bean
{
using System;

public class LineTimeLine : IBean
{
	public const int BEAN_TYPE = 861;
	public int pIndex = 0;
	public string str1;
	public string str2;
	public string str3;
	public string str4;
	public string str5;
	public LineTimeLine(string str1, string str2, string str3, string str4, string str5)
	{
		this.str1 = str1!=null ? str1 : "";
		this.str2 = str2!=null ? str2 : "";
		this.str3 = str3!=null ? str3 : "";
		this.str4 = str4!=null ? str4 : "";
		this.str5 = str5!=null ? str5 : "";
	}
	public LineTimeLine()
	{
		str1 = "";
		str2 = "";
		str3 = "";
		str4 = "";
		str5 = "";
	}
	public void reset()
	{
		str1 = "";
		str2 = "";
		str3 = "";
		str4 = "";
		str5 = "";
	}
	public void assign(ref LineTimeLine b)
	{
		// A null string in the source becomes "" here, keeping every string non-null for marshal.
		str1 = b.str1!=null ? b.str1 : "";
		str2 = b.str2!=null ? b.str2 : "";
		str3 = b.str3!=null ? b.str3 : "";
		str4 = b.str4!=null ? b.str4 : "";
		str5 = b.str5!=null ? b.str5 : "";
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
		return 10240;
	}
	public void init()
	{
		str1 = "";
		str2 = "";
		str3 = "";
		str4 = "";
		str5 = "";
	}
	public static LineTimeLine create()
	{
		LineTimeLine b = new LineTimeLine();
		return b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		// Tag 5 is field 1 shifted left by two plus wire type 1; str2 to str5 follow at 9, 13, 17
		// and 21.
		if (str1.Length > 0) {
			s.marshal1(5).marshal(str1);
		}
		if (str2.Length > 0) {
			s.marshal1(9).marshal(str2);
		}
		if (str3.Length > 0) {
			s.marshal1(13).marshal(str3);
		}
		if (str4.Length > 0) {
			s.marshal1(17).marshal(str4);
		}
		if (str5.Length > 0) {
			s.marshal1(21).marshal(str5);
		}
		if (pIndex != 0) {
			s.marshal1(248).marshal(pIndex);
		}
		return s.marshal1(0);
	}
	public OctetsStream unmarshal(OctetsStream s)
	{
		// init first resets all five strings to "", so a string absent from the stream decodes as
		// empty rather than keeping an older value; pIndex is not reset.
		init();
		while (true) {
			int tag = s.unmarshalUInt1();
			int wt = tag&3;
			switch (tag>>2) {
				case 0:
					return s;
				case 1: 	// str1
					str1 = s.unmarshalString(wt);
					break;
				case 2: 	// str2
					str2 = s.unmarshalString(wt);
					break;
				case 3: 	// str3
					str3 = s.unmarshalString(wt);
					break;
				case 4: 	// str4
					str4 = s.unmarshalString(wt);
					break;
				case 5: 	// str5
					str5 = s.unmarshalString(wt);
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
