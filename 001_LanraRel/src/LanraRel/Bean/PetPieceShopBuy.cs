/*
 * Holds a pet id, a piece item id and a piece count, and converts them to and from an OctetsStream
 * as tagged integer fields 1 to 3 plus pIndex. marshal writes only non-zero values and ends with a
 * zero marker. unmarshal reads headers until that marker and skips unknown ids.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class PetPieceShopBuy : IBean
	{
		public const int BEAN_TYPE = 1138;
		public int pIndex;
		public int petId;
		public int pieceItemId;
		public int pieceNum;

		public PetPieceShopBuy(int petId, int pieceItemId, int pieceNum)
		{
			this.petId = petId;
			this.pieceItemId = pieceItemId;
			this.pieceNum = pieceNum;
		}

		public PetPieceShopBuy()
		{
		}

		/**
		 * 重置对象，使该对象可以被重用
		 */
		public void reset()
		{
			// pIndex is not cleared.
			this.petId = 0;
			this.pieceItemId = 0;
			this.pieceNum = 0;
		}

		/**
		 * 使用b中数据设置自己的数据
		 */
		public void assign(ref PetPieceShopBuy b)
		{
			this.petId = b.petId;
			this.pieceItemId = b.pieceItemId;
			this.pieceNum = b.pieceNum;
		}

		/**
		 * 返回当前bean的类型
		 */
		public int Type()
		{
			return BEAN_TYPE;
		}

		/**
		 * bean是否被引用 0代表没有引用 大于0 代表引用的次数
		 */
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

		/// <summary>
		/// There are no reference fields to recreate, so unmarshal starts from the current values.
		/// </summary>
		public void init()
		{
		}

		public static PetPieceShopBuy create()
		{
			PetPieceShopBuy bean = new PetPieceShopBuy();
			return bean;
		}

		/**
		 * 将数据组帧能马上发送的Stream格式 内部仅仅对之前调用marshal1(索引不为空的字段)的数据组帧
		 */
		public OctetsStream marshal(OctetsStream _os)
		{
			if (this.petId != 0) {
				// Tags 0x4, 8 and 0xc are fields 1, 2 and 3 with wire type 0. A zero value is
				// omitted, and on decoding the field keeps whatever it already held.
				_os.marshal1(0x4).marshal(petId);
			}
			if (this.pieceItemId != 0) {
				_os.marshal1(8).marshal(pieceItemId);
			}
			if (this.pieceNum != 0) {
				_os.marshal1(0xc).marshal(pieceNum);
			}

			/*marshal1(索引不为空的字段)组帧方法 */
			if (this.pIndex != 0) {
				_os.marshal1(0xf8).marshal(pIndex);
			}
			return _os.marshal1(0/*endfield*/);
		}

		public OctetsStream unmarshal(OctetsStream _os)
		{
			init();
			while (true)
			{
				int _i = _os.unmarshalUInt1();
				int _t = _i & 3;
				// Shifting off the two type bits yields the field id, e.g. 0x0c becomes 3 and
				// selects pieceNum.
				switch (_i >> 2)
				{
					case 0:
						return _os;
					case 1:
						petId = _os.unmarshalInt(_t);
						break;
					case 2:
						pieceItemId = _os.unmarshalInt(_t);
						break;
					case 3:
						pieceNum = _os.unmarshalInt(_t);
						break;
					case 0x3e:
						pIndex = _os.unmarshalInt(_t);
						break;
					default:
						_os.unmarshalSkipVar(_t);
						break;
				}
			}
		}
	}
}
