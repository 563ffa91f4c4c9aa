/*
 * Holds a memberRid (long), a permission integer and a pIndex, and converts them to and from an
 * OctetsStream. memberRid is field 1 (tag 4), permission is field 2 (tag 8) and pIndex is field
 * 62, each written only when non-zero, with a 0 byte at the end. unmarshal reads tags until that 0
 * and reads memberRid with unmarshalLong.
 */
using System;



namespace LanraRel.Bean
{
	public class SetMemberPermission : IBean
	{
		public const int BEAN_TYPE = 273;

		public int pIndex;

		public long memberRid;

		public int permission;

		public SetMemberPermission(long memberRid, int permission)
		{
		  this.memberRid=memberRid;
		  this.permission=permission;
		}

		public SetMemberPermission()
		{

		}

		public void reset()
		{
		  // Clears the two payload fields but not pIndex. assign also copies only these two.
		  memberRid = 0;
		  permission = 0;
		}

		public void assign(ref SetMemberPermission b)
		{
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

		public static SetMemberPermission create()
		{
			SetMemberPermission _ = new SetMemberPermission();
			return _;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
		    if (memberRid != 0) {
		        // The tag is the same form as for int fields. The long is written through the long
		        // overload of marshal and read back with unmarshalLong.
		        _os_.marshal1(4).marshal(memberRid);
		    }
		    if (permission != 0) {
		        // 8 = 2 << 2 | 0, field 2, so permission = 3 writes byte 8 and then 3.
		        _os_.marshal1(8).marshal(permission);
		    }
		    if (pIndex != 0) {
		        _os_.marshal1(62 << 2 | 0).marshal(pIndex);
		    }
		    return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init is empty, so memberRid, permission and pIndex keep their earlier values when
			// missing from the stream.
			init();
			for (;;) {
				int _tag_ = _os_.unmarshalUInt1();
				int _wiretype_ = _tag_ & 3;
				switch(_tag_ >> 2) {
				case 0: return _os_;
				case 1: memberRid = _os_.unmarshalLong(_wiretype_);break;
				case 2: permission = _os_.unmarshalInt(_wiretype_);break;
				case 31 << 1 | 0: pIndex = _os_.unmarshalInt(_wiretype_);break;
				// Unknown fields are skipped by wire type.
				default: _os_.unmarshalSkipVar(_wiretype_);break;
				}
			}
		}

	};

}
