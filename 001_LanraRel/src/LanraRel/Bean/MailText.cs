/*
 * Holds the title, content and tail strings as fields 1 to 3 with wire type 1 (tags 5, 9 and 13),
 * plus pIndex at field 62. Every construction and reset path keeps the strings non-null, which
 * marshal depends on when it reads Length.
 */
namespace LanraRel.Bean
{
using System;

public class MailText : IBean
{
	public const int BEAN_TYPE = 2147287083;
	public int pIndex = 0;
	public string title;
	public string content;
	public string tail;
	public MailText(string title, string content, string tail)
	{
		this.title = title!=null ? title : "";
		this.content = content!=null ? content : "";
		this.tail = tail!=null ? tail : "";
	}
	public MailText()
	{
		title = "";
		content = "";
		tail = "";
	}
	public void reset()
	{
		title = "";
		content = "";
		tail = "";
	}
	public void assign(ref MailText b)
	{
		title = b.title!=null ? b.title : "";
		content = b.content!=null ? b.content : "";
		tail = b.tail!=null ? b.tail : "";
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
		return 54;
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
		title = "";
		content = "";
		tail = "";
	}
	public static MailText create()
	{
		MailText b = new MailText();
		return b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		// An empty title is not written. A MailText with every string empty and pIndex 0 therefore
		// encodes to the single 0 byte, which lets MailInfo drop it entirely.
		if (title.Length > 0) {
			s.marshal1(5).marshal(title);
		}
		if (content.Length > 0) {
			s.marshal1(9).marshal(content);
		}
		if (tail.Length > 0) {
			s.marshal1(13).marshal(tail);
		}
		if (pIndex != 0) {
			s.marshal1(248).marshal(pIndex);
		}
		return s.marshal1(0);
	}
	public OctetsStream unmarshal(OctetsStream s)
	{
		// init clears the three strings first, so any string the stream omits comes back as "".
		init();
		while (true) {
			int tag = s.unmarshalUInt1();
			int wt = tag&3;
			switch (tag>>2) {
				case 0:
					return s;
				case 1: 	// title
					title = s.unmarshalString(wt);
					break;
				case 2: 	// content
					content = s.unmarshalString(wt);
					break;
				case 3: 	// tail
					tail = s.unmarshalString(wt);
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
