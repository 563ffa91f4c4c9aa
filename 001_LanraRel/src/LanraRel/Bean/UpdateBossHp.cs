/*
 * Holds an attack amount against a boss as one long field, plus a pIndex slot, and reads or writes
 * it on an OctetsStream as tagged fields. marshal emits a tag byte and value for each nonzero
 * field and closes with a zero byte; unmarshal reads tags until that zero byte and skips any field
 * id it does not know.
 */
using System;
using LanraRel;

namespace LanraRel.Bean {
public class UpdateBossHp : IBean {
	public const int BEAN_TYPE = 1257;
	public int pIndex;
	public long attackBossHp;
	public UpdateBossHp(long attackBossHp)
	{
		this.attackBossHp = attackBossHp;
	}
	public UpdateBossHp()
	{
	}
	public void reset()
	{
		attackBossHp = 0;
	}
	public void assign(ref UpdateBossHp b)
	{
		attackBossHp = b.attackBossHp;
	}
	public int Type() { return BEAN_TYPE; }
	public int reType() { return 0; }
	public int initSize() { return 64; }
	public int getPIndex() { return pIndex; }
	public void setPIndex(int pIndex) { this.pIndex = pIndex; }
	public int maxSize() { return 1024; }
	public void init() {
	}
	public static UpdateBossHp create() {
		var bean = new UpdateBossHp();
		return bean;
	}
	public OctetsStream marshal (OctetsStream _os_) {
		{
			if(attackBossHp != 0)
			{
				// Tag 4 is field 1 with wire type 0 (1 << 2 | 0); unmarshal reads it back through
				// case 1.
				_os_.marshal1(4);
				_os_.marshal(attackBossHp);
			}
		}
		{
			if(pIndex != 0)
			{
				_os_.marshal1(248);
				_os_.marshal(pIndex);
			}
		}
		return _os_.marshal1(0);
	}
	public OctetsStream unmarshal(OctetsStream _os_) {
		init();
		while (true) {
			// Each tag splits into a field id in the upper bits and a two-bit wire type; tag 248
			// gives field 62, type 0.
			int _temp_ = _os_.unmarshalUInt1();
			int _type_ = _temp_ & 3;
			switch (_temp_ >> 2) {
			case 0:
				return _os_;
			case 1:
				attackBossHp = _os_.unmarshalLong(_type_);
				break;
			case 62:
				pIndex = _os_.unmarshalInt(_type_);
				break;
			default:
				_os_.unmarshalSkipVar(_type_);
				break;
			}
		}
	}
};
}
