/*
 * Wraps a protocol message whose decoding is left to Lua so it can move through the IBean message
 * pipeline. On receipt, the raw bytes sit in newOs with type and size, which LuaHandler passes to
 * NetLuaInterface.parseLuaBean. When sending, NetLuaInterface.sendLuaBean builds one holding
 * already encoded bytes in os together with type, size and pIndex, and hands it to the game's
 * manager.
 */
using System;
using LanraRel;
namespace LanraRel
{
	[Serializable]
	public class LuaBean : IBean, IEquatable<LuaBean>, IComparable<LuaBean>
	{
		public const int BEAN_TYPE = 100000000;
		public object bean;
		public int returnType;
		public int type;
		public int size;
		public OctetsStream os;
		public int pIndex;
		public OctetsStream newOs;
		public LuaBean()
		{
		}
		/// <summary>
		/// Receive-side form: sets only newOs, type and size, the three fields LuaHandler reads; os
		/// and bean stay null.
		/// </summary>
		public LuaBean(OctetsStream newOs, int ptype, int size)
		{
			this.newOs = newOs;
			this.os = null;
			this.type = ptype;
			this.size = size;
			this.returnType = 0;
			this.bean = null;
		}
		public LuaBean(object LuaBean)
		{
			this.bean = LuaBean;
			this.os = null;
			this.type = 0;
			this.size = 0;
			this.returnType = 0;
			this.newOs = null;
		}
		/// <summary>
		/// Send-side form; NetLuaInterface.sendLuaBean passes null for the object, 0 for returnType
		/// and the decoded bytes as os.
		/// </summary>
		public LuaBean(object LuaBean, OctetsStream os, int type, int size, int returnType, int pIndex)
		{
			this.bean = LuaBean;
			this.os = os;
			this.type = type;
			this.size = size;
			this.returnType = returnType;
			this.newOs = null;
			this.pIndex = pIndex;
		}
		public int getPIndex()
		{
			return this.pIndex;
		}
		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}
		public override int GetHashCode()
		{
			return 1;
		}
		public void reset()
		{
		}
		public void assign(ref LuaBean b)
		{
			this.bean = b.bean;
		}
		public int Type()
		{
			return this.type;
		}
		public int reType()
		{
			return this.returnType;
		}
		public int initSize()
		{
			return 64;
		}
		public int maxSize()
		{
			return 1024;
		}
		public void init()
		{
		}
		public static LuaBean create()
		{
			return new LuaBean();
		}
		public static IBean createIBean()
		{
			return new LuaBean();
		}
		public OctetsStream marshal(OctetsStream s)
		{
			return s;
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			return s;
		}
		/// <summary>
		/// Copies only the wrapped object: the single-object constructor leaves streams null and
		/// type, size, returnType and pIndex at zero.
		/// </summary>
		public object Clone()
		{
			return new LuaBean(this.bean);
		}
		public bool Equals(LuaBean b)
		{
			return true;
		}
		public override bool Equals(object o)
		{
			return true;
		}
		public int CompareTo(LuaBean b)
		{
			return 0;
		}
		public int CompareTo(IBean b)
		{
			return 1;
		}
		public int CompareTo(object b)
		{
			// Anything that is not an IBean sorts after this bean (returns 1); IBean arguments go
			// to CompareTo(IBean).
			return (!(b is IBean)) ? 1 : this.CompareTo((IBean)b);
		}
	}
}
