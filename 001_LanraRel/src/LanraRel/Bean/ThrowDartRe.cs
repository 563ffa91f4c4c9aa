/*
 * Carries a result code, dart type, free flag and two lists of BagItem beans, and serializes them
 * to an OctetsStream as tagged fields. Scalars use kind 0 headers. The lists are collection
 * headers whose second byte marks element kind 2, nested beans, and each element is written as its
 * own bean. Zero scalars and empty lists are left out, and a 0 header ends the bean. unmarshal
 * reverses the layout: it builds each list from its count, creating a fresh BagItem per element,
 * and skips unknown ids.
 */
using LanraRel.Bean;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class ThrowDartRe : IBean
	{
		public const int BEAN_TYPE = 205;
		/// <summary>
		/// Written as field 62; reset and assign leave it untouched.
		/// </summary>
		public int pIndex;
		public int ret;
		public int dartType;
		public int isFree;
		public List<BagItem> extraProduct;
		public List<BagItem> product;

		/// <summary>
		/// Both collections are copied into new lists; a null argument yields an empty list.
		/// </summary>
		public ThrowDartRe(int ret, int dartType, int isFree, ICollection<BagItem> extraProduct, ICollection<BagItem> product)
		{
			this.ret = ret;
			this.dartType = dartType;
			this.isFree = isFree;
			this.extraProduct = new List<BagItem>();
			if (extraProduct != null)
			{
				this.extraProduct.AddRange(extraProduct);
			}
			this.product = new List<BagItem>();
			if (product != null)
			{
				this.product.AddRange(product);
			}
		}
		
		public ThrowDartRe()
		{
			this.extraProduct = new List<BagItem>();
			this.product = new List<BagItem>();
		}

		public void reset()
		{
			this.ret = 0;
			this.dartType = 0;
			this.isFree = 0;
			this.extraProduct.Clear();
			this.product.Clear();
		}

		/// <summary>
		/// Replaces this bean's list contents with b's elements while keeping its own List
		/// instances.
		/// </summary>
		public void assign(ref ThrowDartRe b)
		{
			this.ret = b.ret;
			this.dartType = b.dartType;
			this.isFree = b.isFree;
			this.extraProduct.Clear();
			if (b.extraProduct != null)
			{
				this.extraProduct.AddRange(b.extraProduct);
			}
			this.product.Clear();
			if (b.product != null)
			{
				this.product.AddRange(b.product);
			}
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
			return 0x40;
		}
		
		public int getPIndex()
		{
			return this.pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}
		
		public int maxSize()
		{
			return 0x100;
		}

		public void init()
		{
			this.extraProduct = new List<BagItem>();
			this.product = new List<BagItem>();
		}

		public static ThrowDartRe create()
		{
			ThrowDartRe bean = new ThrowDartRe();
			return bean;
		}

		public OctetsStream marshal(OctetsStream os)
		{
			if (this.ret != 0)
			{
				os.marshal1(4).marshal(this.ret);
			}
			if (this.dartType != 0)
			{
				os.marshal1(8).marshal(this.dartType);
			}
			if (this.isFree != 0)
			{
				os.marshal1(12).marshal(this.isFree);
			}
			if ((this.extraProduct != null) && (this.extraProduct.Count > 0))
			{
				// 4866 is read back as 0x13, 0x02: 0x13 >> 2 = 4 selects extraProduct, 0x13 & 3 =
				// 3 is the collection kind, and sub-byte 2 is the element kind used for beans.
				os.marshal2(4866).marshalUInt(this.extraProduct.Count);
				for (int i = 0; i < this.extraProduct.Count; ++i)
				{
					os.marshal(this.extraProduct[i]);
				}
			}
			if ((this.product != null) && (this.product.Count > 0))
			{
				// 5890 is 0x17, 0x02: id 5 (product), kind 3, element kind 2.
				os.marshal2(5890).marshalUInt(this.product.Count);
				for (int i = 0; i < this.product.Count; ++i)
				{
					os.marshal(this.product[i]);
				}
			}
			if (this.pIndex != 0)
			{
				os.marshal1(248).marshal(this.pIndex);
			}
			return os.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream os)
		{
			// Fresh lists ensure decoded items are not appended to items from a previous decode.
			this.init();
		    int type;
		    while (true)
			{
				int header = os.unmarshalUInt1();
				type = (header & 3);
				switch (header >> 2)
				{
				case 0:
					return os;
				case 1:
					this.ret = os.unmarshalInt(type);
					continue;
				case 2:
					this.dartType = os.unmarshalInt(type);
					continue;
				case 3:
					this.isFree = os.unmarshalInt(type);
					continue;
				case 4:
					this.extraProduct.Clear();
					// When the field kind is not 3, the list remains empty and the value is
					// skipped via the break.
					if (type != 3)
					{
						break;
					}
					type = os.unmarshalUInt1();
					// A sub-byte of 8 or more is not treated as a plain element list; the value is
					// skipped and extraProduct stays empty.
					if (type >> 3 != 0)
					{
						os.unmarshalSkipVarSub(type);
					}
					else
					{
						type &= 7;
						int count = os.unmarshalUInt();
						// Capacity is capped at 65536 so a bad count cannot force a huge
						// allocation; more elements can still be added.
						this.extraProduct.Capacity = ((count < 0x10000) ? count : 0x10000);
						while (count > 0)
						{
							// Each element decodes into a newly created BagItem, so no two list
							// entries share an instance.
							this.extraProduct.Add(os.unmarshalBeanKV(BagItem.create(), type));
							--count;
						}
					}
					continue;
				case 5:
					this.product.Clear();
					if (type != 3)
					{
						break;
					}
					type = os.unmarshalUInt1();
					if (type >> 3 != 0)
					{
						os.unmarshalSkipVarSub(type);
					}
					else
					{
						type &= 7;
						int count = os.unmarshalUInt();
						this.product.Capacity = ((count < 0x10000) ? count : 0x10000);
						while (count > 0)
						{
							// Same element handling as extraProduct: a new BagItem per entry, read
							// with the element kind from the sub-byte.
							this.product.Add(os.unmarshalBeanKV(BagItem.create(), type));
							--count;
						}
					}
					continue;
				case 62:
					this.pIndex = os.unmarshalInt(type);
					continue;
				}
				os.unmarshalSkipVar(type);
			}
		}
	}
}
