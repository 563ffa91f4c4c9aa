/*
 * Holds four integer fields plus pIndex and converts them to and from OctetsStream. Each non-zero
 * field is written as a tag byte, with the id shifted left by two and a wire type in the low bits,
 * followed by its value, and a 0 byte ends the bean. unmarshal reads until that 0 and sets fields
 * by id. Unknown ids are skipped, so a layout with more fields still decodes into this one.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class ElementImprovLevelUpRe : IBean
    {
        /// <summary>
        /// 命令号
        /// </summary>
        public const int BEAN_TYPE = 122102;

        public int pIndex;

        public int eleType;

        public int attrType;

        /// <summary>
        /// Field id 3 (tag 12); a level of 0 is never written, so a reader cannot tell it apart
        /// from an absent field.
        /// </summary>
        public int levelNew;

        /// <summary>
        /// Field id 4 (tag 16), omitted from the bytes when 0.
        /// </summary>
        public int ret;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="eleType">元素类型</param>
        /// <param name="attrType">属性类型</param>
        /// <param name="levelNew">新的等级</param>
        /// <param name="ret">升级完成的状态</param>
        public ElementImprovLevelUpRe(int eleType, int attrType, int levelNew, int ret)
        {
            this.eleType = eleType;
            this.attrType = attrType;
            this.levelNew = levelNew;
            this.ret = ret;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ElementImprovLevelUpRe()
        {
        }

        /// <summary>
        /// 恢复对象到最初构造状态
        /// </summary>
        public void reset()
        {
            // Leaves pIndex as it is; only the four data fields return to 0.
            eleType = 0;
            attrType = 0;
            levelNew = 0;
            ret = 0;
		}

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="b">拷贝对象</param>
        public void assign(ref ElementImprovLevelUpRe b)
        {
            // Plain value copy of the four data fields; pIndex is excluded.
            this.eleType = b.eleType;
            this.attrType = b.attrType;
            this.levelNew = b.levelNew;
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
        /// <returns>ElementImprovLevelUpRe</returns>
        public static ElementImprovLevelUpRe create()
        {
            var ret = new ElementImprovLevelUpRe();
            return ret;
        }

        /// <summary>
        /// 编码成二进制流
        /// </summary>
        /// <param name="s">二进制流</param>
        /// <returns>使用后的s指针</returns>
        public OctetsStream marshal(OctetsStream s)
        {
            // The field order here, ids 1 to 4 and then 62, is not required by the reader, which
            // dispatches on each tag independently.
            if (this.eleType != 0)
            {
                s.marshal1(4); s.marshal(eleType);
            } 
            if (this.attrType != 0)
            {
                s.marshal1(8); s.marshal(attrType);
            } 
            if (this.levelNew != 0)
            {
                s.marshal1(12); s.marshal(levelNew);
            } 
            if (this.ret != 0)
            {
                s.marshal1(16); s.marshal(ret);
            } 
            if (this.pIndex != 0)
            {
                s.marshal1(248); s.marshal(pIndex);
            } 
            // The single 0 byte is what makes case 0 in unmarshal return.
            return s.marshal1(0);
        }

        /// <summary>
        /// 解码，名字有s的为局部变量
        /// </summary>
        /// <param name="s">二进制流</param>
        /// <returns>使用后的s指针</returns>
        public OctetsStream unmarshal(OctetsStream s)
        {
            // No field is cleared first, so decoding into a used instance keeps old values for any
            // id the stream lacks.
            init();
            while (true)
            {
                int subTag0 = s.unmarshalUInt1();
                // Example: tag 16 gives wire type 0 and field 4, which is stored in ret.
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
                        this.levelNew = s.unmarshalInt(subType0);
                        break;
                    case 4:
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
