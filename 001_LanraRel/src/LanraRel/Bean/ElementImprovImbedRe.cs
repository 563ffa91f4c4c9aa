/*
 * Holds four integer fields, a ret code and pIndex, and moves them through OctetsStream. marshal
 * emits a tag byte and value only for the non-zero fields, using ids 1 to 5 and 62, and ends with
 * a 0 byte. unmarshal reads tag bytes until that 0, stores the fields it recognises, and skips
 * unknown ids so that extra fields from a longer layout don't derail decoding. Because zero values
 * are omitted, a decoder only receives ret when it is non-zero.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class ElementImprovImbedRe : IBean
    {
        /// <summary>
        /// 命令号
        /// </summary>
        public const int BEAN_TYPE = 122104;

        public int pIndex;

        public int eleType;

        public int attrType;

        public int slotType;

        public int itemId;

        /// <summary>
        /// Field id 5 (tag 20). A ret of 0 produces no bytes, and the reader sees that as an absent
        /// field.
        /// </summary>
        public int ret;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="eleType">副元素类型</param>
        /// <param name="attrType">副元素属性类型</param>
        /// <param name="slotType">孔类型</param>
        /// <param name="itemId">道具id</param>
        /// <param name="ret">镶嵌返回码</param>
        public ElementImprovImbedRe(int eleType, int attrType, int slotType, int itemId, int ret)
        {
            this.eleType = eleType;
            this.attrType = attrType;
            this.slotType = slotType;
            this.itemId = itemId;
            this.ret = ret;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ElementImprovImbedRe()
        {
        }

        /// <summary>
        /// 恢复对象到最初构造状态
        /// </summary>
        public void reset()
        {
            // pIndex is not part of this reset and keeps its value.
            eleType = 0;
            attrType = 0;
            slotType = 0;
            itemId = 0;
            ret = 0;
		}

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="b">拷贝对象</param>
        public void assign(ref ElementImprovImbedRe b)
        {
            // Copies all five data fields but not pIndex.
            this.eleType = b.eleType;
            this.attrType = b.attrType;
            this.slotType = b.slotType;
            this.itemId = b.itemId;
            this.ret = b.ret;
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
        /// <returns>ElementImprovImbedRe</returns>
        public static ElementImprovImbedRe create()
        {
            var ret = new ElementImprovImbedRe();
            return ret;
        }

        /// <summary>
        /// 编码成二进制流
        /// </summary>
        /// <param name="s">二进制流</param>
        /// <returns>使用后的s指针</returns>
        public OctetsStream marshal(OctetsStream s)
        {
            // Field order on the wire follows the ids, 1 to 5 and then 62, but unmarshal accepts
            // them in any order because it dispatches per tag.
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
            if (this.ret != 0)
            {
                // 20 = 5 << 2 with wire type 0, matching case 5 in unmarshal.
                s.marshal1(20); s.marshal(ret);
            } 
            if (this.pIndex != 0)
            {
                s.marshal1(248); s.marshal(pIndex);
            } 
            // The 0 byte closes the bean for the reader loop.
            return s.marshal1(0);
        }

        /// <summary>
        /// 解码，名字有s的为局部变量
        /// </summary>
        /// <param name="s">二进制流</param>
        /// <returns>使用后的s指针</returns>
        public OctetsStream unmarshal(OctetsStream s)
        {
            // Nothing is cleared before decoding, so fields absent from this stream keep their
            // earlier values unless reset() ran before.
            init();
            while (true)
            {
                int subTag0 = s.unmarshalUInt1();
                // Example: tag 20 yields wire type 0 and field 5 (ret); tag 0 yields field 0, the
                // terminator.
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
                    // Added after the fields shared with the request bean and decoded the same
                    // way, through unmarshalInt with the wire type from the tag.
                    case 5:
                        this.ret = s.unmarshalInt(subType0);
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
