/*
 * Holds id, isSoldOut, a list of BagItem beans, an unlocked flag, condition and level plus pIndex,
 * and moves them through an OctetsStream as a tagged record. Scalars go out as a tag byte and
 * value when nonzero. The list goes out as a nested block: a count followed by each BagItem. A
 * zero byte closes the record. unmarshal first swaps in a fresh list through init, then dispatches
 * on field indexes until that zero byte.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RandomShopItem : IBean
	{
		public const int BEAN_TYPE = 2147287068;
		public int pIndex = 0;
		public int id;
		public int isSoldOut;
		public System.Collections.Generic.List<BagItem> instance;
		public bool unlocked;
		public int condition;
		public int level;

		/// <summary>
		/// The list is always a new List filled from the given collection, so a null collection
		/// gives an empty list rather than a null field.
		/// </summary>
		public RandomShopItem(int id, int isSoldOut, System.Collections.Generic.ICollection<BagItem> instance, bool unlocked, int condition, int level)
		{
			this.id = id;
			this.isSoldOut = isSoldOut;
			this.instance = new System.Collections.Generic.List<BagItem>();
			if(instance != null)
			{
				this.instance.AddRange(instance);
			} //end of if
			this.unlocked = unlocked;
			this.condition = condition;
			this.level = level;
		} 


        public RandomShopItem()
        {
        instance = new System.Collections.Generic.List<BagItem>();
        } 




		public void reset()
		{
			id = 0;
			isSoldOut = 0;
			instance.Clear();
			unlocked = false;
			condition = 0;
			level = 0;
		} 




		/// <summary>
		/// Empties this list and appends b's items; a null list in b leaves this list empty rather
		/// than null.
		/// </summary>
		public void assign(ref RandomShopItem b)
		{
			id = b.id;
			isSoldOut = b.isSoldOut;
			instance.Clear();
			if(b.instance != null)
			{
				instance.AddRange(b.instance);
			} //end of if()
			unlocked = b.unlocked;
			condition = b.condition;
			level = b.level;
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




		/// <summary>
		/// Replaces the list instead of clearing it, so a reference a caller kept to the old list
		/// no longer reflects this bean after unmarshal.
		/// </summary>
		public void init()
		{
		    instance = new System.Collections.Generic.List<BagItem>();
		} 




		public static RandomShopItem create()
		{
			RandomShopItem ret = new RandomShopItem();
			return ret;
		} // end of create 




		public OctetsStream marshal(OctetsStream _os_)
		{
			if(id != 0)
			{
				_os_.marshal1(1 << 2 | 0).marshal(id);
			} //end of if()
			if(isSoldOut != 0)
			{
				_os_.marshal1(2 << 2 | 0).marshal(isSoldOut);
			} //end of if()
			if(instance != null && instance.Count > 0)
			{
				// 3842 is (3 << 2 | 3) << 8 | 2: tag byte 15 for index 3 with wire type 3, then a
				// sub byte 2 that unmarshal reads as the element wire type, then the count.
				_os_.marshal2((3 << 2 | 3) << 8 | 2).marshalUInt(instance.Count);
				int _i0_ = 0;
				for(; _i0_ < instance.Count; _i0_++)
				{
					_os_.marshal(instance[_i0_]);
				} //end of for
			} //end of if()
			if(unlocked != false)
			{
				// true is written as tag 16 and a value byte 1; unmarshal turns any nonzero value
				// back into true.
				_os_.marshal1(4 << 2 | 0).marshal1(1);
			} //end of if()
			if(condition != 0)
			{
				_os_.marshal1(5 << 2 | 0).marshal(condition);
			} //end of if()
			if(level != 0)
			{
				_os_.marshal1(6 << 2 | 0).marshal(level);
			} //end of if()
			if(pIndex != 0)
			{
				_os_.marshal1(62 << 2 | 0).marshal(pIndex);
			} //end of if()
			return _os_.marshal1(0);
		} 




		public OctetsStream unmarshal(OctetsStream _os_)
		{
			init();
			while(true)
			{
				int _temp_ = _os_.unmarshalUInt1();
				int _wt_ = _temp_ & ((1 << 2) - 1);
				int _ix_ = _temp_ >> 2;
				switch(_ix_)
				{ 
				case 0:
					return _os_;
				case 1:
				{
					id = _os_.unmarshalInt(_wt_);
				}
				break;
				case 2:
				{
					isSoldOut = _os_.unmarshalInt(_wt_);
				}
				break;
				case 3:
				{
					instance.Clear();
					// Only wire type 3 carries the count-and-elements block; any other form is
					// skipped and the list stays empty.
					if(_wt_ != 3)
					{
						_os_.unmarshalSkipVar(_wt_);
					}
					else
					{
						// The sub byte must be zero above its low three bits, or the whole block
						// is skipped and the list stays empty.
						_wt_ = _os_.unmarshalUInt1();
						//check type vs var
						if((_wt_ >> 3) != 0)
						{
							_os_.unmarshalSkipVarSub(_wt_);
						}
						else
						{
							_wt_ &= 7;
							int _size0_ = _os_.unmarshalUInt();
							// Capacity is capped so a large count does not reserve it all up
							// front. A count of 100000 reserves 65536 slots, and the loop still
							// adds all 100000, growing the list as needed.
							instance.Capacity = _size0_ < 65536 ? _size0_ : 65536;
							for(; _size0_ > 0; _size0_--)
							{
								instance.Add(_os_.unmarshalBeanKV(BagItem.create(), _wt_));
							} //end of for()
						} //end of if else
					} //end of if else
				}
				break;
				case 4:
				{
					unlocked = _os_.unmarshalInt(_wt_) != 0;
				}
				break;
				case 5:
				{
					condition = _os_.unmarshalInt(_wt_);
				}
				break;
				case 6:
				{
					level = _os_.unmarshalInt(_wt_);
				}
				break;
				case 62:
				{
					pIndex = _os_.unmarshalInt(_wt_);
				}
				break;
				default:
				{
					_os_.unmarshalSkipVar(_wt_);
				}
				break;
				} //end of switch
			} //end of while
		} 

	} // end of class RandomShopItem
} // end of namespace
