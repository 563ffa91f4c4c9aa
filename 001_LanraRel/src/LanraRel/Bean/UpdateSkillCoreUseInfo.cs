/*
 * Carries a list of SkillDeployInfo beans, a deploy index and a deploy name as tagged fields 1 to
 * 3, plus pIndex as field 62. marshal skips an empty list, a zero index and an empty name, and
 * ends with a zero byte. unmarshal calls init to reset the list and name, then reads tags until it
 * reaches that byte. deployIndex is not reset by init, so it keeps its previous value when field 2
 * is absent.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean 
{
public class UpdateSkillCoreUseInfo : IBean
{
	public const int BEAN_TYPE = 164;

	public int pIndex;

	public List<global::LanraRel.Bean.SkillDeployInfo> skillDeploys;
	public int deployIndex;
	public string deployName;

	public UpdateSkillCoreUseInfo(ICollection<global::LanraRel.Bean.SkillDeployInfo> skillDeploys_, int deployIndex_, string deployName_)
	{
		this.skillDeploys = new List<global::LanraRel.Bean.SkillDeployInfo>();
		if (skillDeploys_ != null) {
			this.skillDeploys.AddRange(skillDeploys_);
		}
		this.deployIndex = deployIndex_;
		// A null name becomes string.Empty, which keeps the Length test in marshal from reading a
		// null.
		this.deployName = deployName_ ?? string.Empty;
	}

	public UpdateSkillCoreUseInfo()
	{
		skillDeploys = new List<global::LanraRel.Bean.SkillDeployInfo>();
		deployName = string.Empty;
	}

	public void reset()
	{
		skillDeploys.Clear();
		deployIndex = 0;
		deployName = string.Empty;
	}

	/// <summary>
	/// The list is refilled in place and a null name is replaced by string.Empty. pIndex is not
	/// copied.
	/// </summary>
	public void assign(ref UpdateSkillCoreUseInfo _o_)
	{
		skillDeploys.Clear();
		if (_o_.skillDeploys != null) skillDeploys.AddRange(_o_.skillDeploys);
		deployIndex = _o_.deployIndex;
		deployName = _o_.deployName ?? string.Empty;
	}

	public int Type() { return BEAN_TYPE; }
	public int reType() { return 0; }
	public int initSize() { return 64; }
	public int getPIndex() { return pIndex; }
	public void setPIndex(int pIndex) { this.pIndex = pIndex; }
	public int maxSize() { return 256; }

    public void init()
	{
		skillDeploys = new List<global::LanraRel.Bean.SkillDeployInfo>();
		deployName = string.Empty;
	}

	public static UpdateSkillCoreUseInfo create() 
	{
		var r = new UpdateSkillCoreUseInfo();
		return r;
	}

	public OctetsStream marshal(OctetsStream _os_)
	{
		if (skillDeploys != null && skillDeploys.Count > 0) {
			// 1794 is 7 * 256 + 2: field 1 with type 3, and element sub-tag 2, which each
			// SkillDeployInfo is decoded with.
			_os_.marshal2(1794).marshalUInt(skillDeploys.Count);
			for (int _i_ = 0; _i_ < skillDeploys.Count; _i_++) {
				_os_.marshal(skillDeploys[_i_]);
			}
		}
		if (deployIndex != 0) {
			_os_.marshal1(8).marshal(deployIndex);
		}
		// Relies on deployName being non-null, which the constructors, reset, assign and init keep
		// by using string.Empty.
		if (deployName.Length > 0) {
			// 13 is field 3 shifted left by two plus type 1, the tag under which case 3 reads the
			// string.
			_os_.marshal1(13).marshal(deployName);
		}
		if (pIndex != 0) {
			_os_.marshal1(248).marshal(pIndex);
		}
		return _os_.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream _os_)
	{
		init();
		while (true) {
			int _v_ = _os_.unmarshalUInt1();
			int _t_ = _v_ & 3;
			switch (_v_ >> 2)
			{
			case 0: return _os_;
			case 1: {
				skillDeploys.Clear();
				if (_t_!=3) {
					_os_.unmarshalSkipVar(_t_);
					break;
				}
				_t_ = _os_.unmarshalUInt1();
				if ((_t_ >> 3) != 0) {
					_os_.unmarshalSkipVarSub(_t_);
					break;
				}
				_t_ &= 7;
					int _n_ = _os_.unmarshalUInt();
					// Preallocation is capped at 65536, but all _n_ elements are still read.
					skillDeploys.Capacity = _n_ < 65536 ? _n_ : 65536;
					for (; _n_ > 0; _n_--) {
						skillDeploys.Add(_os_.unmarshalBeanKV(global::LanraRel.Bean.SkillDeployInfo.create(), _t_));
					}
				}
				break;
			case 2: deployIndex = _os_.unmarshalInt(_t_); break;
			case 3: deployName = _os_.unmarshalString(_t_); break;
			case 62: pIndex = _os_.unmarshalInt(_t_); break;
			default: _os_.unmarshalSkipVar(_t_); break;
			}
		}
	}
}
}
