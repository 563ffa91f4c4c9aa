/*
 * Carries a long result code, a list of RoleInfoWithFC beans and a list of longs through an
 * OctetsStream. marshal writes ret as field 1, rids as container field 2 with bean elements,
 * applyMS as container field 3 with kind-0 elements, and pIndex as field 62. A 0 terminator
 * follows, and zero values and empty lists are omitted. unmarshal runs init to get fresh lists,
 * then decodes heads until the 0. reset and assign do not touch pIndex.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class GetGuildAppliedRolesRe : IBean
	{
#region beantype
		public const int BEAN_TYPE = 312;
#endregion
		public int pIndex;
		public long ret;
		public List<RoleInfoWithFC> rids;
		public List<long> applyMS;

		public GetGuildAppliedRolesRe(long ret, ICollection<RoleInfoWithFC> rids, ICollection<long> applyMS){
			this.ret = ret;
			this.rids = new List<RoleInfoWithFC>();
			if (rids != null)
				this.rids.AddRange(rids);
			this.applyMS = new List<long>();
			if (applyMS != null)
				this.applyMS.AddRange(applyMS);
		}

		public GetGuildAppliedRolesRe(){
			rids = new List<RoleInfoWithFC>();
			applyMS = new List<long>();
		}

		public void reset(){
			ret = 0;
			rids.Clear();
			applyMS.Clear();
		}

		public void assign(ref GetGuildAppliedRolesRe b){
			ret = b.ret;
			rids.Clear();
			if (b.rids != null)
				rids.AddRange(b.rids);
			applyMS.Clear();
			if (b.applyMS != null)
				applyMS.AddRange(b.applyMS);
		}

		public int Type(){
			return BEAN_TYPE;
		}

		public int reType(){
			return 0;
		}

		public int initSize(){
			return 64;
		}

		public int getPIndex(){
			return pIndex;
		}

		public void setPIndex(int pIndex){
			this.pIndex = pIndex;
		}

		public int maxSize(){
			return 1024;
		}

		public void init(){
			rids = new List<RoleInfoWithFC>();
			applyMS = new List<long>();
		}

		public static GetGuildAppliedRolesRe create(){
			GetGuildAppliedRolesRe _ = new GetGuildAppliedRolesRe();
			return _;
		}

		public OctetsStream marshal(OctetsStream s){
			// ret is a long but uses the same kind-0 head as the int fields; unmarshal reads it
			// back with unmarshalLong.
			if (ret != 0L)
				s.marshal1(4).marshal(ret);
			if (rids != null && rids.Count > 0){
				s.marshal2(2818).marshalUInt(rids.Count);
				for(int i0 = 0; i0 < rids.Count; i0++){
					s.marshal(rids[i0]);
				}
			}
			if (applyMS != null && applyMS.Count > 0){
				// 3840 is 0x0F00. The head 0x0F is field 3 with kind 3, and element kind 0 marks
				// plain long values, read back with unmarshalLongKV.
				s.marshal2(3840).marshalUInt(applyMS.Count);
				for(int i0 = 0; i0 < applyMS.Count; i0++){
					s.marshal(applyMS[i0]);
				}
			}
			if (pIndex != 0)
				s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s){
			init();
			for(;;){
				int head = s.unmarshalUInt1();
				int type = head & 3;
				switch(head >> 2){
				case 0: return s;
				case 1:  // type=4;
					ret = s.unmarshalLong(type);
					break;
				case 2:  // type=11;
					rids.Clear();
					if (type != 3){
						s.unmarshalSkipVar(type);
						break;
					}
					type = s.unmarshalUInt1();
					// Bits above the low three mean a container form other than a plain list. Such
					// a container is skipped whole, which leaves rids empty because it was cleared
					// above.
					if ((type >> 3) != 0){
						s.unmarshalSkipVarSub(type);
						break;
					}
					type &= 7;
					int size0 = s.unmarshalUInt();
					if (size0 >= 65536)
					rids.Capacity = 65536;
					else
					rids.Capacity = size0;
					for(; size0 > 0; size0--){
						rids.Add(s.unmarshalBeanKV(RoleInfoWithFC.create(), type));
					}
					break;
				case 3:  // type=15;
					applyMS.Clear();
					if (type != 3){
						s.unmarshalSkipVar(type);
						break;
					}
					type = s.unmarshalUInt1();
					if ((type >> 3) != 0){
						s.unmarshalSkipVarSub(type);
						break;
					}
					type &= 7;
					// size1 drives the read loop and the capacity is only a hint capped at 65536,
					// so a count of 70000 still reads all 70000 values.
					int size1 = s.unmarshalUInt();
					if (size1 >= 65536)
					applyMS.Capacity = 65536;
					else
					applyMS.Capacity = size1;
					for(; size1 > 0; size1--){
						applyMS.Add(s.unmarshalLongKV(type));
					}
					break;
				case 62:  // type=248;
					pIndex = s.unmarshalInt(type);
					break;
				default:
					s.unmarshalSkipVar(type);
					break;
				}
			}
		}
	}
}
