/*
 * Holds two integers and a list of RuneInfo beans, and serialises them through OctetsStream.
 * marshal writes the two ints as fields 1 and 2 and the list as field 3 with wire type 3, then
 * pIndex and a 0 terminator. The list is written as an element-kind byte, a count and each element
 * as a nested bean. unmarshal reads tags until the 0, rebuilding each element from
 * RuneInfo.create() through unmarshalBeanKV. init() must run first so that the decoded list starts
 * empty.
 */
using System;
using System.Collections.Generic;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class ElementInfo : IBean
    {
        /// <summary>
        /// 命令号
        /// </summary>
        public const int BEAN_TYPE = 121007;

        public int pIndex;

        public int elementType;

        public int coreLevel;

        /// <summary>
        /// Not null after construction or init(); marshal writes nothing for it when empty.
        /// </summary>
        public List<RuneInfo> runeInfos;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="elementType">主元素类型</param>
        /// <param name="coreLevel">核心的等级</param>
        /// <param name="runeInfos">已镶嵌符文类型、等级集合</param>
        public ElementInfo(int elementType, int coreLevel, ICollection<RuneInfo> runeInfos)
        {
            this.elementType = elementType;
            this.coreLevel = coreLevel;
            // A new list is built from the caller's collection, so later changes to that
            // collection don't carry over. The RuneInfo objects themselves are shared.
            this.runeInfos = new List<RuneInfo>();
            if (runeInfos != null)
            {
                this.runeInfos.AddRange(runeInfos);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ElementInfo()
        {
            this.runeInfos = new List<RuneInfo>();
        }

        /// <summary>
        /// 恢复对象到最初构造状态
        /// </summary>
        public void reset()
        {
            elementType = 0;
            coreLevel = 0;
            // Clears the existing list in place, so anyone holding this list sees it emptied.
            runeInfos.Clear();
		}

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="b">拷贝对象</param>
        public void assign(ref ElementInfo b)
        {
            // Copies the two ints and the list entries; the RuneInfo instances are shared with b,
            // not cloned.
            this.elementType = b.elementType;
            this.coreLevel = b.coreLevel;
            this.runeInfos.Clear();
            if (b.runeInfos != null)
            {
                this.runeInfos.AddRange(b.runeInfos);
            }
        }

        public int Type()
        {
            return BEAN_TYPE;
        }

        /// <summary>
        /// 根据定义初始映射名类型，返回0表明不能映射到名字
        /// </summary>
		/// <returns>reType</returns>
        public int reType()
        {
            return 0;
        }
		
		/// <summary>
        /// 框架不使用该值
        /// </summary>
        /// <returns>initSize</returns>
        public int initSize()
        {
            return 64;
        }
		
		/// <summary>
        /// 框架不使用该值
        /// </summary>
		/// <returns>getPIndex()</returns>
        public int getPIndex()
        {
            return pIndex;
        }

        /// <summary>
        /// 框架不使用该值
        /// </summary>
		/// <param name="pIndex">框架提供的池索引</param>
        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }
		
		/// <summary>
        /// 框架不使用该值
        /// </summary>
		/// <returns>maxSize</returns>
        public int maxSize()
        {
            return 256;
        }

        /// <summary>
        /// 框架不清楚如何恢复自定义类型，
        /// 这些自定义类型需要在init恢复到构造状态
        /// </summary>
        public void init()
        {
            // Gives the bean a new list instead of clearing the old one, leaving any earlier
            // reference to the old list unchanged.
            this.runeInfos = new List<RuneInfo>();
        }

        /// <summary>
        /// 创建该对象，框架使用
        /// </summary>
        /// <returns>ElementInfo</returns>
        public static ElementInfo create()
        {
            var ret = new ElementInfo();
            return ret;
        }

        /// <summary>
        /// 编码成二进制流
        /// </summary>
        /// <param name="s">二进制流</param>
        /// <returns>使用后的s指针</returns>
        public OctetsStream marshal(OctetsStream s)
        {
            if (this.elementType != 0)
            {
                s.marshal1(4); s.marshal(elementType);
            } 
            if (this.coreLevel != 0)
            {
                s.marshal1(8); s.marshal(coreLevel);
            } 
            if (this.runeInfos != null && runeInfos.Count > 0)
            {
                // 3842 is 0x0F02: tag 0x0F is field 3 with wire type 3, and 0x02 is the element
                // kind that unmarshal hands to unmarshalBeanKV.
                s.marshal2(3842); s.marshalUInt(runeInfos.Count);
                for (int i = 0; i < runeInfos.Count; ++i)
                {
                    s.marshal(runeInfos[i]);
                }
            } 
            if (this.pIndex != 0)
            {
                s.marshal1(248); s.marshal(pIndex);
            } 
            return s.marshal1(0);
        }

        /// <summary>
        /// 解码，名字有s的为局部变量
        /// </summary>
        /// <param name="s">二进制流</param>
        /// <returns>使用后的s指针</returns>
        public OctetsStream unmarshal(OctetsStream s)
        {
            // Only the list is renewed; elementType and coreLevel keep old values if the stream
            // omits them.
            init();
            while (true)
            {
                int subTag0 = s.unmarshalUInt1();
                int subType0 = subTag0 & 3;
                switch (subTag0 >> 2)
                {
                    case 0://结束符
                        return s;
                    case 1:
                        this.elementType = s.unmarshalInt(subType0);
                        break;
                    case 2:
                        this.coreLevel = s.unmarshalInt(subType0);
                        break;
                    case 3:
                        this.runeInfos .Clear();
                        // A list is read only for wire type 3; any other wire type is skipped,
                        // leaving the list empty.
                        if (subType0 == 3) {
						   subType0 = s.unmarshalUInt1();
						   // A sub-type byte with bits above the low three set is not a flat list,
						   // so the whole value is skipped.
						   if (subType0>>3 != 0) {
							  s.unmarshalSkipVarSub(subType0);
						   } else {
							  subType0 &= 7;
							  int li_0 = s.unmarshalUInt();
							  // The capacity is capped at 65536, so a count of 200000 reserves
							  // 65536 slots and the list grows as more runes are added.
							  this.runeInfos.Capacity = (li_0 < (1<<16) ? li_0 : (1<<16)); 
							  for (; li_0 > 0; --li_0) {
								 // Each rune is decoded into its own new RuneInfo.
								 this.runeInfos.Add(s.unmarshalBeanKV(RuneInfo.create(), subType0));
							  }
							  break;
						   }
						} else {
						   s.unmarshalSkipVar(subType0); 
						}
						break;
                    case 62:
                        this.pIndex = s.unmarshalInt(subType0);
                        break;
                    default:
                        s.unmarshalSkipVar(subType0); //如果以前的bean变长了，需要跳过变长部分
                        break;
                }//switch(subTag0>>2)
            }//while
        }//public OctetsStream umarshal(OctetsStream s)
    }
}
