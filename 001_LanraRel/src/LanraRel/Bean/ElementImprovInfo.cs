/*
 * Wraps a list of ElementAttr beans and serialises it through OctetsStream. marshal writes the
 * list as field 1 with wire type 3: an element-kind byte, a count, then each element as a nested
 * bean, and after the list pIndex and a 0 terminator. unmarshal reads tags until that 0. Each list
 * element is rebuilt by passing a new instance from ElementAttr.create() to unmarshalBeanKV.
 */
using System;
using System.Collections.Generic;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class ElementImprovInfo : IBean
    {
        /// <summary>
        /// 命令号
        /// </summary>
        public const int BEAN_TYPE = 2147296800;

        public int pIndex;

        /// <summary>
        /// Never null after construction or init(); each entry is a separate ElementAttr with its
        /// own level and ID list.
        /// </summary>
        public List<ElementAttr> elementAttrs;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="elementAttrs">各个元素的信息集合</param>
        public ElementImprovInfo(ICollection<ElementAttr> elementAttrs)
        {
            // Only the references are copied: the list is new, but the ElementAttr objects are the
            // caller's, so changing one of them changes this bean's data too.
            this.elementAttrs = new List<ElementAttr>();
            if (elementAttrs != null)
            {
                this.elementAttrs.AddRange(elementAttrs);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ElementImprovInfo()
        {
            this.elementAttrs = new List<ElementAttr>();
        }

        /// <summary>
        /// 恢复对象到最初构造状态
        /// </summary>
        public void reset()
        {
            elementAttrs.Clear();
		}

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="b">拷贝对象</param>
        public void assign(ref ElementImprovInfo b)
        {
            // Shares the ElementAttr instances of b rather than cloning them, so later edits to an
            // element are visible through both beans.
            this.elementAttrs.Clear();
            if (b.elementAttrs != null)
            {
                this.elementAttrs.AddRange(b.elementAttrs);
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
            // A new list here means a list handed out before decoding keeps its old contents.
            this.elementAttrs = new List<ElementAttr>();
        }

        /// <summary>
        /// 创建该对象，框架使用
        /// </summary>
        /// <returns>ElementImprovInfo</returns>
        public static ElementImprovInfo create()
        {
            var ret = new ElementImprovInfo();
            return ret;
        }

        /// <summary>
        /// 编码成二进制流
        /// </summary>
        /// <param name="s">二进制流</param>
        /// <returns>使用后的s指针</returns>
        public OctetsStream marshal(OctetsStream s)
        {
            if (this.elementAttrs != null && elementAttrs.Count > 0)
            {
                // 1794 is 0x0702: tag 0x07 is field 1 with wire type 3, and 0x02 is the element
                // kind that unmarshal passes on to unmarshalBeanKV.
                s.marshal2(1794); s.marshalUInt(elementAttrs.Count);
                for (int i = 0; i < elementAttrs.Count; ++i)
                {
                    s.marshal(elementAttrs[i]);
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
            // Also replaces the list; pIndex, if absent from the stream, keeps its old value.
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
                        this.elementAttrs .Clear();
                        // A list is expected only with wire type 3; other types are skipped and
                        // the list stays empty.
                        if (subType0 == 3) {
						   subType0 = s.unmarshalUInt1();
						   // If any bit above the low three is set, this is not a flat list and
						   // the whole value is skipped.
						   if (subType0>>3 != 0) {
							  s.unmarshalSkipVarSub(subType0);
						   } else {
							  subType0 &= 7;
							  int li_0 = s.unmarshalUInt();
							  // Capacity is capped at 65536; a count of 70000 reserves 65536 and
							  // the rest grow the list as elements are added.
							  this.elementAttrs.Capacity = (li_0 < (1<<16) ? li_0 : (1<<16)); 
							  for (; li_0 > 0; --li_0) {
								 // Each element gets its own fresh ElementAttr, so decoded
								 // elements never share state.
								 this.elementAttrs.Add(s.unmarshalBeanKV(ElementAttr.create(), subType0));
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
