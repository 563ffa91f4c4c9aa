/*
 * Holds a result code together with a pet id, piece item id and piece count, and converts them to
 * and from an OctetsStream as integer fields 1 to 4 plus pIndex. marshal skips zero values and
 * appends a zero end marker. unmarshal loops over headers until that marker and passes over
 * unknown ids by their wire type.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class PetPieceShopBuyRe : IBean
	{
		public const int BEAN_TYPE = 1139;
		public int pIndex;
		public int ret;
		public int petId;
		public int pieceItemId;
		public int pieceNum;

		public PetPieceShopBuyRe(int ret, int petId, int pieceItemId, int pieceNum)
		{
			this.ret = ret;
			this.petId = petId;
			this.pieceItemId = pieceItemId;
			this.pieceNum = pieceNum;
		}

		public PetPieceShopBuyRe()
		{
		}

		/**
		 * 重置对象，使该对象可以被重用
		 */
		public void reset()
		{
			// pIndex is left unchanged by reset.
			this.ret = 0;
			this.petId = 0;
			this.pieceItemId = 0;
			this.pieceNum = 0;
		}

		/**
		 * 使用b中数据设置自己的数据
		 */
		public void assign(ref PetPieceShopBuyRe b)
		{
			this.ret = b.ret;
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

		public void init()
		{
		}

		public static PetPieceShopBuyRe create()
		{
			PetPieceShopBuyRe bean = new PetPieceShopBuyRe();
			return bean;
		}

		/**
		 * 将数据组帧能马上发送的Stream格式 内部仅仅对之前调用marshal1(索引不为空的字段)的数据组帧
		 */
		public OctetsStream marshal(OctetsStream _os)
		{
			if (this.ret != 0) {
				// ret is field 1 (tag 0x4), so a zero result code is never written; a receiver
				// that was reset first reads it as 0.
				_os.marshal1(0x4).marshal(ret);
			}
			if (this.petId != 0) {
				_os.marshal1(8).marshal(petId);
			}
			if (this.pieceItemId != 0) {
				_os.marshal1(0xc).marshal(pieceItemId);
			}
			if (this.pieceNum != 0) {
				_os.marshal1(0x10).marshal(pieceNum);
			}

			/*marshal1(索引不为空的字段)组帧方法 */
			if (this.pIndex != 0) {
				_os.marshal1(0xf8).marshal(pIndex);
			}
			return _os.marshal1(0/*endfield*/);
		}

		public OctetsStream unmarshal(OctetsStream _os)
		{
			// init does nothing here, so fields absent from the stream keep their previous values.
			init();
			while (true)
			{
				int _i = _os.unmarshalUInt1();
				int _t = _i & 3;
				// Header 0x10 splits into id 4 and wire type 0, which selects pieceNum.
				switch (_i >> 2)
				{
					case 0:
						return _os;
					case 1:
						ret = _os.unmarshalInt(_t);
						break;
					case 2:
						petId = _os.unmarshalInt(_t);
						break;
					case 3:
						pieceItemId = _os.unmarshalInt(_t);
						break;
					case 4:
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
