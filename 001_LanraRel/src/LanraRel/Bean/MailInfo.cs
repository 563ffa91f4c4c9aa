/*
 * Describes one mail: ids and type, a nested MailText and MailAward, lifetime and send time as
 * long fields, a read flag and a list of ChatMessageParam. marshal writes fields 1 to 9 and pIndex
 * at 62, leaving out zero numbers, false, empty lists and nested beans that encode to almost
 * nothing. unmarshal builds fresh nested objects through init and fills them with unmarshalBean.
 */
namespace LanraRel.Bean
{
using System;
using System.Collections.Generic;

public class MailInfo : IBean
{
	public const int BEAN_TYPE = 2147287085;
	public int pIndex = 0;
	public int mailId;
	public int templateId;
	public int mailType;
	public MailText mailText;
	public long lifeTimeMS;
	public MailAward mailAward;
	public bool isRead;
	public long sendTimeMS;
	public List<ChatMessageParam> parms;
	public MailInfo(int mailId, int templateId, int mailType, MailText mailText, long lifeTimeMS, MailAward mailAward, bool isRead, long sendTimeMS, ICollection<ChatMessageParam> parms)
	{
		this.mailId = mailId;
		this.templateId = templateId;
		this.mailType = mailType;
		// The given MailText and MailAward are copied field by field into new objects through
		// their assign methods, so this instance does not keep the caller's references; a null
		// argument leaves the empty default.
		this.mailText = MailText.create();
		if (mailText!=null) this.mailText.assign(ref mailText);
		this.lifeTimeMS = lifeTimeMS;
		this.mailAward = MailAward.create();
		if (mailAward!=null) this.mailAward.assign(ref mailAward);
		this.isRead = isRead;
		this.sendTimeMS = sendTimeMS;
		this.parms = new List<ChatMessageParam>();
		if (parms!=null) this.parms.AddRange(parms);
	}
	public MailInfo()
	{
		mailText = MailText.create();
		mailAward = MailAward.create();
		parms = new List<ChatMessageParam>();
	}
	public void reset()
	{
		mailId = 0;
		templateId = 0;
		mailType = 0;
		mailText.reset();
		lifeTimeMS = 0;
		mailAward.reset();
		isRead = false;
		sendTimeMS = 0;
		parms.Clear();
	}
	public void assign(ref MailInfo b)
	{
		mailId = b.mailId;
		templateId = b.templateId;
		mailType = b.mailType;
		mailText.assign(ref b.mailText);
		lifeTimeMS = b.lifeTimeMS;
		mailAward.assign(ref b.mailAward);
		isRead = b.isRead;
		sendTimeMS = b.sendTimeMS;
		parms.Clear();
		if (b.parms!=null) parms.AddRange(b.parms);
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
		mailText = MailText.create();
		mailAward = MailAward.create();
		parms = new List<ChatMessageParam>();
	}
	public static MailInfo create()
	{
		MailInfo b = new MailInfo();
		return b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		if (mailId != 0) {
			s.marshal1(4).marshal(mailId);
		}
		if (templateId != 0) {
			s.marshal1(8).marshal(templateId);
		}
		if (mailType != 0) {
			s.marshal1(12).marshal(mailType);
		}
		{
			// Tag 18 is field 4 with wire type 2. An empty MailText writes only this tag and its 0
			// end byte, 2 bytes in all, so the check below finds fewer than 3 and resize rolls the
			// stream back to begin, dropping the field.
			int begin = s.size();
			mailText.marshal(s.marshal1(18));
			if (s.size() - begin < 3) {
				s.resize(begin);
			}
		}
		if (lifeTimeMS != 0) {
			s.marshal1(20).marshal(lifeTimeMS);
		}
		{
			int begin = s.size();
			mailAward.marshal(s.marshal1(26));
			if (s.size() - begin < 3) {
				s.resize(begin);
			}
		}
		if (isRead) {
			// The flag is stored as field 7 with wire type 0 and the single byte 1. false is
			// omitted, and unmarshal treats any non-zero value as true.
			s.marshal1(28).marshal1(1);
		}
		if (sendTimeMS != 0) {
			s.marshal1(32).marshal(sendTimeMS);
		}
		if (parms!=null && parms.Count>0) {
			// 9986 is 0x2702: 0x27 is field 9 with wire type 3, followed by element type 2, then
			// the count and each parameter.
			s.marshal2(9986).marshalUInt(parms.Count);
			for (int i=0; i<parms.Count; i++) {
				s.marshal(parms[i]);
			}
		}
		if (pIndex != 0) {
			s.marshal1(248).marshal(pIndex);
		}
		return s.marshal1(0);
	}
	public OctetsStream unmarshal(OctetsStream s)
	{
		// init replaces mailText, mailAward and parms with new empty objects, so a nested bean
		// absent from the stream decodes as empty. The integer, long and bool fields are not
		// cleared and keep their earlier values.
		init();
		while (true) {
			int tag = s.unmarshalUInt1();
			int wt = tag&3;
			switch (tag>>2) {
				case 0:
					return s;
				case 1: 	// mailId
					mailId = s.unmarshalInt(wt);
					break;
				case 2: 	// templateId
					templateId = s.unmarshalInt(wt);
					break;
				case 3: 	// mailType
					mailType = s.unmarshalInt(wt);
					break;
				case 4: 	// mailText
					s.unmarshalBean(mailText, wt);
					break;
				case 5: 	// lifeTimeMS
					lifeTimeMS = s.unmarshalLong(wt);
					break;
				case 6: 	// mailAward
					s.unmarshalBean(mailAward, wt);
					break;
				case 7: 	// isRead
					isRead = s.unmarshalInt(wt)!=0;
					break;
				case 8: 	// sendTimeMS
					sendTimeMS = s.unmarshalLong(wt);
					break;
				case 9: { 	// parms
					parms.Clear();
					if (wt != 3) {
						s.unmarshalSkipVar(wt);
						break;
					}
					wt = s.unmarshalUInt1();
					if (wt >> 3 != 0) {
						s.unmarshalSkipVarSub(wt);
						break;
					}
					wt &= 7;
					int len = s.unmarshalUInt();
					parms.Capacity = len<65536 ? len : 65536;
					for (; len>0; len--) {
						parms.Add(s.unmarshalBeanKV(ChatMessageParam.create(), wt));
					}
					break;}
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
