/*
 * Carries four integer fields plus pIndex and encodes them in OctetsStream's tagged format.
 * marshal writes a tag byte and a value for each non-zero field in id order 1 to 4, then pIndex
 * under id 62, then a terminating 0 byte. unmarshal loops over tags, dispatching on the id held in
 * the upper six bits, until it meets that 0. On the wire, a field equal to 0 and a field that was
 * never set look the same.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class ElementImprovImbed : IBean
    {
        /// <summary>
        /// 命令号
        /// </summary>
        public const int BEAN_TYPE = 122103;

        /// <summary>
        /// Written under field id 62, and only when non-zero; reset() and assign() leave it
        /// untouched.
        /// </summary>
        public int pIndex;

        public int eleType;

        public int attrType;

        public int slotType;

        public int itemId;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="eleType">副元素类型</param>
        /// <param name="attrType">副元素属性类型</param>
        /// <param name="slotType">孔类型</param>
        /// <param name="itemId">道具ID(镶嵌宝石的ID，镶嵌模块)</param>
        public ElementImprovImbed(int eleType, int attrType, int slotType, int itemId)
        {
            this.eleType = eleType;
            this.attrType = attrType;
            this.slotType = slotType;
            this.itemId = itemId;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ElementImprovImbed()
        {
        }

        /// <summary>
        /// 恢复对象到最初构造状态
        /// </summary>
        public void reset()
        {
            // Returns the four data fields to 0, the same value marshal treats as not present.
            eleType = 0;
            attrType = 0;
            slotType = 0;
            itemId = 0;
		}

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="b">拷贝对象</param>
        public void assign(ref ElementImprovImbed b)
        {
            // Copies field by field. b is passed by ref but never reassigned, so the caller's
            // reference is unchanged.
            this.eleType = b.eleType;
            this.attrType = b.attrType;
            this.slotType = b.slotType;
            this.itemId = b.itemId;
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
        /// <returns>ElementImprovImbed</returns>
        public static ElementImprovImbed create()
        {
            var ret = new ElementImprovImbed();
            return ret;
        }

        /// <summary>
        /// 编码成二进制流
        /// </summary>
        /// <param name="s">二进制流</param>
        /// <returns>使用后的s指针</returns>
        public OctetsStream marshal(OctetsStream s)
        {
            // Tags 4, 8, 12 and 16 are ids 1 to 4 shifted left by two with wire type 0. The case
            // labels in unmarshal must use the same ids, or values land in the wrong fields.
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
            if (this.itemId != 0)
            {
                s.marshal1(16); s.marshal(itemId);
            } 
            if (this.pIndex != 0)
            {
                // 248 is 62 << 2, the id every bean in this namespace uses for pIndex.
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
            // init() is empty, so any field missing from the stream keeps its previous value; call
            // reset() first when reusing an instance.
            init();
            while (true)
            {
                int subTag0 = s.unmarshalUInt1();
                // The low two bits give the wire type that is handed to unmarshalInt. For example,
                // tag 13 is field 3 (slotType) with wire type 1.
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
                    case 4:
                        this.itemId = s.unmarshalInt(subType0);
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
