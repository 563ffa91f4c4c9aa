/*
 * Holds a result code ret, a memberRid (long), a permission integer and a pIndex, and encodes them
 * as tagged fields: ret at tag 4 (field 1), memberRid at tag 8 (field 2), permission at tag 12
 * (field 3) and pIndex at tag 248 (field 62). A 0 byte ends the record. Zero-valued fields are
 * omitted, and unmarshal reads tags until the 0 byte.
 */
using System;



namespace LanraRel.Bean
{
	public class SetMemberPermissionRe : IBean
	{
		public const int BEAN_TYPE = 274;

		public int pIndex;


		public int ret;

		public long memberRid;

		public int permission;

		public SetMemberPermissionRe(int ret, long memberRid, int permission)
		{
		  this.ret=ret;
		  this.memberRid=memberRid;
		  this.permission=permission;
		}

		public SetMemberPermissionRe()
		{

		}

		public void reset()
		{
		  // Resets ret, memberRid and permission. pIndex is left unchanged.
		  ret = 0;
		  memberRid = 0;
		  permission = 0;
		}

		public void assign(ref SetMemberPermissionRe b)
		{
			this.ret = b.ret ;
			this.memberRid = b.memberRid ;
			this.permission = b.permission ;
		}

		public int Type()
		{
			return BEAN_TYPE;
		}

	public int reType() {
		return 0;
	}

		public int initSize()
		{
			return 64;
		}

	public int getPIndex() {
		return pIndex;
	}

	public void setPIndex(int pIndex) {
		this.pIndex = pIndex;
	}

        public int maxSize()
        {
            return 1024;
        }

		public void init()
		{
		}

		public static SetMemberPermissionRe create()
		{
			SetMemberPermissionRe _ = new SetMemberPermissionRe();
			return _;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
		    if (ret != 0) {
		        _os_.marshal1(4).marshal(ret);
		    }
		    if (memberRid != 0) {
		        // memberRid moved from field 1 in SetMemberPermission to field 2 here because ret
		        // takes field 1. Each bean keeps its own numbering.
		        _os_.marshal1(8).marshal(memberRid);
		    }
		    if (permission != 0) {
		        // 12 = 3 << 2 | 0, matched by case 3 when reading.
		        _os_.marshal1(12).marshal(permission);
		    }
		    if (pIndex != 0) {
		        _os_.marshal1(62 << 2 | 0).marshal(pIndex);
		    }
		    return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init clears nothing, so a field absent from the stream keeps its previous value in
			// this object.
			init();
			for (;;) {
				int _tag_ = _os_.unmarshalUInt1();
				int _wiretype_ = _tag_ & 3;
				switch(_tag_ >> 2) {
				case 0: return _os_;
				case 1: ret = _os_.unmarshalInt(_wiretype_);break;
				case 2: memberRid = _os_.unmarshalLong(_wiretype_);break;
				case 3: permission = _os_.unmarshalInt(_wiretype_);break;
				case 31 << 1 | 0: pIndex = _os_.unmarshalInt(_wiretype_);break;
				// Fields with unknown numbers are skipped using their wire type.
				default: _os_.unmarshalSkipVar(_wiretype_);break;
				}
			}
		}

	};

}
