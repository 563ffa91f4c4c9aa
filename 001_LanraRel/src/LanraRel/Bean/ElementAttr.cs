/*
 * Holds a level and a list of integer IDs and converts them to and from the tagged binary format
 * of OctetsStream. marshal writes each non-zero or non-empty field as a tag byte followed by its
 * value, then a single 0 byte. The tag byte is the field id shifted left by two, with the wire
 * type in the low two bits. unmarshal reads tags in a loop until that 0 and skips ids it does not
 * know. ElementImprovInfo decodes its list elements by calling create() and then this unmarshal.
 */
using System;
using System.Collections.Generic;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class ElementAttr : IBean
    {
        /// <summary>
        /// 命令号
        /// </summary>
        public const int BEAN_TYPE = 2147296801;

        public int pIndex;

        public int level;

        /// <summary>
        /// Never null after either constructor or init(), although marshal still checks for null
        /// before writing it.
        /// </summary>
        public List<int> equipedId;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="level">元素等级</param>
        /// <param name="equipedId">已镶嵌的ID集合</param>
        public ElementAttr(int level, ICollection<int> equipedId)
        {
            this.level = level;
            // The elements are copied into a new list, so later changes to the caller's collection
            // don't reach this bean; a null collection gives an empty list.
            this.equipedId = new List<int>();
            if (equipedId != null)
            {
                this.equipedId.AddRange(equipedId);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ElementAttr()
        {
            this.equipedId = new List<int>();
        }

        /// <summary>
        /// 恢复对象到最初构造状态
        /// </summary>
        public void reset()
        {
            level = 0;
            equipedId.Clear();
		}

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="b">拷贝对象</param>
        public void assign(ref ElementAttr b)
        {
            // pIndex is not copied; only level and the list contents are.
            this.level = b.level;
            this.equipedId.Clear();
            if (b.equipedId != null)
            {
                this.equipedId.AddRange(b.equipedId);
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
            return 512;
        }

        /// <summary>
        /// 框架不清楚如何恢复自定义类型，
        /// 这些自定义类型需要在init恢复到构造状态
        /// </summary>
        public void init()
        {
            this.equipedId = new List<int>();
        }

        /// <summary>
        /// 创建该对象，框架使用
        /// </summary>
        /// <returns>ElementAttr</returns>
        public static ElementAttr create()
        {
            var ret = new ElementAttr();
            return ret;
        }

        /// <summary>
        /// 编码成二进制流
        /// </summary>
        /// <param name="s">二进制流</param>
        /// <returns>使用后的s指针</returns>
        public OctetsStream marshal(OctetsStream s)
        {
            if (this.level != 0)
            {
                s.marshal1(4); s.marshal(level);
            } 
            if (this.equipedId != null && equipedId.Count > 0)
            {
                // 2816 is 0x0B00. Tag byte 0x0B is field 2 with wire type 3, and the following 0
                // is the element kind that unmarshal passes to unmarshalIntKV. The count comes
                // next, then each int.
                s.marshal2(2816); s.marshalUInt(equipedId.Count);
                for (int i = 0; i < equipedId.Count; ++i)
                {
                    s.marshal(equipedId[i]);
                }
            } 
            if (this.pIndex != 0)
            {
                s.marshal1(248); s.marshal(pIndex);
            } 
            // This 0 byte is the terminator; unmarshal returns as soon as it reads it.
            return s.marshal1(0);
        }

        /// <summary>
        /// 解码，名字有s的为局部变量
        /// </summary>
        /// <param name="s">二进制流</param>
        /// <returns>使用后的s指针</returns>
        public OctetsStream unmarshal(OctetsStream s)
        {
            // init() swaps in a new list rather than clearing the old one, so a list obtained from
            // this bean earlier is left intact. level is not reset here: a reused instance keeps
            // its old level when the stream has no field 1.
            init();
            while (true)
            {
                int subTag0 = s.unmarshalUInt1();
                // Example: tag 4 gives wire type 0 and field 1 (level); tag 248 gives field 62
                // (pIndex).
                int subType0 = subTag0 & 3;
                switch (subTag0 >> 2)
                {
                    case 0://结束符
                        return s;
                    case 1:
                        this.level = s.unmarshalInt(subType0);
                        break;
                    case 2:
                        this.equipedId .Clear();
                        // Only wire type 3 carries a list. Any other wire type for this field is
                        // skipped, and the list stays empty.
                        if (subType0 == 3) {
						   subType0 = s.unmarshalUInt1();
						   if (subType0>>3 != 0) {
							  s.unmarshalSkipVarSub(subType0);
						   } else {
							  subType0 &= 7;
							  int li_0 = s.unmarshalUInt();
							  // Capacity is capped at 65536 so a large count in the stream doesn't
							  // preallocate a huge buffer. For example, a count of 100000 reserves
							  // 65536 slots, and the list grows as the remaining ints are added.
							  this.equipedId.Capacity = (li_0 < (1<<16) ? li_0 : (1<<16)); 
							  for (; li_0 > 0; --li_0) {
								 this.equipedId.Add(s.unmarshalIntKV(subType0));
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
