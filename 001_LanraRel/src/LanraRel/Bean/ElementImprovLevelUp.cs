/*
 * Carries two integer fields and pIndex through OctetsStream's tagged encoding. marshal writes a
 * tag byte and value for each non-zero field, ids 1 and 2 and then 62, and closes with a 0 byte.
 * unmarshal loops over tag bytes, using the upper six bits as the field id and the lower two as
 * the wire type, until it reads that 0. Unknown ids are skipped rather than rejected.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class ElementImprovLevelUp : IBean
    {
        /// <summary>
        /// 命令号
        /// </summary>
        public const int BEAN_TYPE = 122101;

        /// <summary>
        /// Sent as field 62 only when non-zero; reset() and assign() don't touch it.
        /// </summary>
        public int pIndex;

        public int eleType;

        public int attrType;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="eleType">升级的元素类型</param>
        /// <param name="attrType">升级的元素属性类型</param>
        public ElementImprovLevelUp(int eleType, int attrType)
        {
            this.eleType = eleType;
            this.attrType = attrType;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ElementImprovLevelUp()
        {
        }

        /// <summary>
        /// 恢复对象到最初构造状态
        /// </summary>
        public void reset()
        {
            // Zero is also the value marshal omits, so a reset bean encodes to just the terminator
            // when pIndex is 0.
            eleType = 0;
            attrType = 0;
		}

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="b">拷贝对象</param>
        public void assign(ref ElementImprovLevelUp b)
        {
            // b is taken by ref only for the call; its fields are read, never changed.
            this.eleType = b.eleType;
            this.attrType = b.attrType;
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
        /// 解码前的初始化
        /// </summary>
        public void init()
        {
        }

        /// <summary>
        /// 创建该对象，框架使用
        /// </summary>
        /// <returns>ElementImprovLevelUp</returns>
        public static ElementImprovLevelUp create()
        {
            var ret = new ElementImprovLevelUp();
            return ret;
        }

        /// <summary>
        /// 编码成二进制流
        /// </summary>
        /// <param name="s">二进制流</param>
        /// <returns>使用后的s指针</returns>
        public OctetsStream marshal(OctetsStream s)
        {
            // Tag 4 is id 1 and tag 8 is id 2, both with wire type 0; these must stay in step with
            // cases 1 and 2 in unmarshal.
            if (this.eleType != 0)
            {
                s.marshal1(4); s.marshal(eleType);
            } 
            if (this.attrType != 0)
            {
                s.marshal1(8); s.marshal(attrType);
            } 
            if (this.pIndex != 0)
            {
                s.marshal1(248); s.marshal(pIndex);
            } 
            // Terminating 0 byte; without it the reader loop would run into whatever follows in
            // the stream.
            return s.marshal1(0);
        }

        /// <summary>
        /// 解码，名字有s的为局部变量
        /// </summary>
        /// <param name="s">二进制流</param>
        /// <returns>使用后的s指针</returns>
        public OctetsStream unmarshal(OctetsStream s)
        {
            // init() does nothing, so a field missing from the input leaves the previous value in
            // place.
            init();
            while (true)
            {
                int subTag0 = s.unmarshalUInt1();
                // For example, tag 9 gives wire type 1 and field 2, so attrType is read by
                // unmarshalInt with wire type 1.
                int subType0 = subTag0 & 3;
                switch (subTag0 >> 2)
                {
                    case 0://结束符
                        return s;
                    case 1:
                        this.eleType = s.unmarshalInt(subType0);
                        break;
                    case 2:
                        this.attrType = s.unmarshalInt(subType0);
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
