/*
 * Holds a role's id, career, gender, name and look and converts them to and from an OctetsStream
 * as tagged fields. marshal writes each non-zero or non-empty field as a one-byte tag followed by
 * its value, then a zero byte to end the bean. unmarshal reads tags until that zero byte. The
 * upper six bits of each tag pick the field and the low two bits give the wire type passed to the
 * stream reader. pIndex travels as field 62 but is not touched by reset or assign.
 */
namespace LanraRel.Bean
{
	using UnityEngine;
	using LanraRel;
	
	public class RoleSimpleInfo : IBean
	{
		public const int BEAN_TYPE = 637;
		public int pIndex;
		public long rid;
		public int career;
		public int gender;
		public string name;
		public int look;
		
		public RoleSimpleInfo(long rid, int career, int gender, string name, int look)
		{
			this.rid = rid;
			this.career = career;
			this.gender = gender;
			// name is kept non-null here, in assign and in init, because marshal reads name.Length
			// without a null check.
			this.name = name != null ? name : string.Empty;
			this.look = look;
		}
		
		public RoleSimpleInfo()
		{
			this.name = string.Empty;
		}
		
		public void reset()
		{
			rid = 0;
			career = 0;
			gender = 0;
			name = string.Empty;
			look = 0;
		}
		
		public void assign(ref RoleSimpleInfo b)
		{
			this.rid = b.rid;
			this.career = b.career;
			this.gender = b.gender;
			this.name = b.name != null ? b.name : string.Empty;
			this.look = b.look;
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
			return 2048;
		}
		
		public void init()
		{
			name = string.Empty;
		}
		
		public static RoleSimpleInfo create()
		{
			var bean = new RoleSimpleInfo();
			return bean;
		}
		
		public OctetsStream marshal(OctetsStream s)
		{
			// Tag 4 is field 1 with wire type 0 (1 << 2 | 0); tag 17 is field 4 with wire type 1,
			// and tag 248 is field 62 with wire type 0.
			if (rid != 0) s.marshal1(4).marshal(rid);
			if (career != 0) s.marshal1(8).marshal(career);
			if (gender != 0) s.marshal1(12).marshal(gender);
			if (name.Length > 0) s.marshal1(17).marshal(name);
			if (look != 0) s.marshal1(20).marshal(look);
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			// init only clears name, so rid, career, gender, look and pIndex keep their old values
			// when the stream omits them.
			init();
			for (;;) {
				int code = s.unmarshalUInt1();
				int wire = code & 3;
				switch(code >> 2)
				{
					case 0:
						return s;
					case 1:
						rid = s.unmarshalLong(wire);
						break;
					case 2:
						career = s.unmarshalInt(wire);
						break;
					case 3:
						gender = s.unmarshalInt(wire);
						break;
					case 4:
						name = s.unmarshalString(wire);
						break;
					case 5:
						look = s.unmarshalInt(wire);
						break;
					case 62:
						pIndex = s.unmarshalInt(wire);
						break;
					default:
						s.unmarshalSkipVar(wire);
						break;
				}
			}
		}
	}
}
