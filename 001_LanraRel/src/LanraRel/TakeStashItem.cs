/*
 * Carries a single pos as bean type 56 plus the pIndex field, each written only when nonzero and
 * read back in any order until the 0 terminator.
 */
using System;
using Unique;

namespace LanraRel
{
namespace Bean
{
public class TakeStashItem : IBean
{
	public const int BEAN_TYPE = 56;

	public int pIndex;
	public int pos;

	public TakeStashItem(int pos)
	{
		this.pos = pos;
	}

	public TakeStashItem() {}

	public void reset()
	{
		pos = 0;
	}

	public void assign(ref TakeStashItem b)
	{
		pos = b.pos;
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

	public static TakeStashItem create()
	{
		TakeStashItem v__ = new TakeStashItem();
		return v__;
	}

	/// <summary>
	/// A default-constructed item with pIndex 0 writes just the single 0 byte.
	/// </summary>
	public OctetsStream marshal(OctetsStream os__)
	{
		if (pos != 0) os__.marshal1(4).marshal(pos);
		if (pIndex != 0) os__.marshal1(248).marshal(pIndex);
		return os__.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream os__)
	{
		init();
		while (true)
		{
			// The tag's low two bits give the value type and the remaining bits give the field id;
			// id 0 returns the stream.
			int tag__ = os__.unmarshalUInt1();
			int type__ = tag__ & 3;
			switch (tag__ >> 2)
			{
			case 0:
				return os__;
			case 1:
				pos = os__.unmarshalInt(type__);
				break;
			// pIndex
			case 62:
				pIndex = os__.unmarshalInt(type__);
				break;
			default:
				os__.unmarshalSkipVar(type__);
				break;
			}
		}
	}
}
}
}
