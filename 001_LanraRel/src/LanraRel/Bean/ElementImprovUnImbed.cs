/*
 * Carries three integer fields and pIndex in OctetsStream's tagged layout. marshal emits a tag
 * byte and value for each non-zero field, then pIndex under id 62 when set, then a 0 byte.
 * unmarshal loops over tags and stores fields by the id in the upper six bits until that 0
 * appears, skipping ids it does not handle. The field ids 1 to 3 must match between the two
 * methods.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class ElementImprovUnImbed : IBean
    {
        /// <summary>
        /// 命令号
        /// </summary>
        public const int BEAN_TYPE = 122105;

        /// <summary>
        /// Uses field id 62 (tag 248) and only goes on the wire when non-zero.
        /// </summary>
        public int pIndex;

        public int eleType;

        public int attrType;

        public int slotType;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="eleType">副元素类型</param>
        /// <param name="attrType">副元素属性类型</param>
        /// <param name="slotType">镶嵌孔类型</param>
        public ElementImprovUnImbed(int eleType, int attrType, int slotType)
        {
            this.eleType = eleType;
            this.attrType = attrType;
            this.slotType = slotType;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ElementImprovUnImbed()
        {
        }

        /// <summary>
        /// 恢复对象到最初构造状态
        /// </summary>
        public void reset()
        {
            // The zeroed fields are also the ones marshal would skip.
            eleType = 0;
            attrType = 0;
            slotType = 0;
		}

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="b">拷贝对象</param>
        public void assign(ref ElementImprovUnImbed b)
        {
            // b is passed by ref but only read; pIndex is not copied.
            this.eleType = b.eleType;
            this.attrType = b.attrType;
            this.slotType = b.slotType;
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
        /// <returns>ElementImprovUnImbed</returns>
        public static ElementImprovUnImbed create()
        {
            var ret = new ElementImprovUnImbed();
            return ret;
        }

        /// <summary>
        /// 编码成二进制流
        /// </summary>
        /// <param name="s">二进制流</param>
        /// <returns>使用后的s指针</returns>
        public OctetsStream marshal(OctetsStream s)
        {
            // Tags 4, 8 and 12 are ids 1, 2 and 3 with wire type 0; changing an id here without
            // changing unmarshal's cases breaks decoding.
            if (this.eleType != 0)
            {
                s.marshal1(4); s.marshal(eleType);
            } 
            if (this.attrType != 0)
            {
                s.marshal1(8); s.marshal(attrType);
            } 
            if (this.slotType != 0)
            {
                s.marshal1(12); s.marshal(slotType);
            } 
            if (this.pIndex != 0)
            {
                s.marshal1(248); s.marshal(pIndex);
            } 
            // Ends the bean with 0; the reader loop stops there and returns the stream.
            return s.marshal1(0);
        }

        /// <summary>
        /// 解码，名字有s的为局部变量
        /// </summary>
        /// <param name="s">二进制流</param>
        /// <returns>使用后的s指针</returns>
        public OctetsStream unmarshal(OctetsStream s)
        {
            // init() is empty, so previous values survive for any field the stream leaves out;
            // reset() first if that matters.
            init();
            while (true)
            {
                int subTag0 = s.unmarshalUInt1();
                // Example: tag 14 gives wire type 2 and field 3, so slotType is read with wire
                // type 2.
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
                    case 3:
                        this.slotType = s.unmarshalInt(subType0);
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
