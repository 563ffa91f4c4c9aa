/*
 * Carries five integers, ret, godStoneId, newLevel, newExp and rebackEquipPiece, plus pIndex. Each
 * nonzero one is written behind a one-byte tag whose value is its field id times four, ending with
 * a zero byte. unmarshal reads tags until that zero byte, routes ids 1 to 5 and 62 to their fields
 * and skips all others.
 */
using System;
namespace LanraRel.Bean
{
	public class GodStoneLevelUpRe : IBean
	{
		public const int BEAN_TYPE = 822;

		public int pIndex;

		public int ret;

		public int godStoneId;

		public int newLevel;

		public int newExp;

		public int rebackEquipPiece;

		public GodStoneLevelUpRe(int ret, int godStoneId, int newLevel, int newExp, int rebackEquipPiece)
		{
			this.ret = ret;
			this.godStoneId = godStoneId;
			this.newLevel = newLevel;
			this.newExp = newExp;
			this.rebackEquipPiece = rebackEquipPiece;
		}

		public GodStoneLevelUpRe()
		{
		}

		public void reset()
		{
			ret = 0;
			godStoneId = 0;
			newLevel = 0;
			newExp = 0;
			rebackEquipPiece = 0;
		}

		public void assign(ref GodStoneLevelUpRe b)
		{
			ret = b.ret;
			godStoneId = b.godStoneId;
			newLevel = b.newLevel;
			newExp = b.newExp;
			rebackEquipPiece = b.rebackEquipPiece;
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

		public static GodStoneLevelUpRe create()
		{
			GodStoneLevelUpRe r = new GodStoneLevelUpRe();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0)
			{
				s.marshal1(4).marshal(ret);
			}

			if (godStoneId != 0)
			{
				s.marshal1(8).marshal(godStoneId);
			}

			if (newLevel != 0)
			{
				s.marshal1(12).marshal(newLevel);
			}

			if (newExp != 0)
			{
				s.marshal1(16).marshal(newExp);
			}

			if (rebackEquipPiece != 0)
			{
				// Tag 20 is field 5 (20 >> 2 = 5) with kind 0, read back by case 5.
				s.marshal1(20).marshal(rebackEquipPiece);
			}

			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() is empty, so any of the five fields absent from the stream keeps its previous
			// value; reset() clears them all to 0 but not pIndex.
			init();
			while (true)
			{
				int temp = s.unmarshalUInt1();
				int _t_ = temp & 3;
				switch (temp >> 2)
				{
					case 0:
						return s;
					case 1:
					{
						ret = s.unmarshalInt(_t_);
						break;
					}
					case 2:
					{
						godStoneId = s.unmarshalInt(_t_);
						break;
					}
					case 3:
					{
						newLevel = s.unmarshalInt(_t_);
						break;
					}
					case 4:
					{
						newExp = s.unmarshalInt(_t_);
						break;
					}
					case 5:
					{
						rebackEquipPiece = s.unmarshalInt(_t_);
						break;
					}
					case 62:
					{
						pIndex = s.unmarshalInt(_t_);
						break;
					}
					default:
					{
						// Skipping unknown ids lets the loop reach the next tag and the
						// terminating zero.
						s.unmarshalSkipVar(_t_);
						break;
					}
				}
			}
		}
	}
}
