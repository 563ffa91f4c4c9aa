/*
 * Holds a return code, a capacity and a version number plus pIndex, and converts them to and from
 * OctetsStream. marshal writes each non-zero field as a tag byte and its value, in id order 1, 2,
 * 3 and then 62, and ends with a 0 byte. unmarshal reads tags until that 0, sets the matching
 * field by id and skips any other id. Since zeros are omitted, a ret of 0 reaches the reader as an
 * absent field.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class EnlargeBagRe : IBean
    {
        /// <summary>
        /// 命令号
        /// </summary>
        public const int BEAN_TYPE = 53;

        /// <summary>
        /// Field id 62 (tag 248); not touched by reset() or assign().
        /// </summary>
        public int pIndex;

        /// <summary>
        /// Field id 1 (tag 4), written only when non-zero.
        /// </summary>
        public int ret;

        public int capacity;

        /// <summary>
        /// Field id 3 (tag 12); a version of 0 is indistinguishable on the wire from no version.
        /// </summary>
        public int bagVersion;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ret">返回状态值</param>
        /// <param name="capacity">背包格子数量</param>
        /// <param name="bagVersion">背包版本</param>
        public EnlargeBagRe(int ret, int capacity, int bagVersion)
        {
            this.ret = ret;
            this.capacity = capacity;
            this.bagVersion = bagVersion;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public EnlargeBagRe()
        {
        }

        /// <summary>
        /// 恢复对象到最初构造状态
        /// </summary>
        public void reset()
        {
            // Returns the three data fields to 0; pIndex keeps its value.
            ret = 0;
            capacity = 0;
            bagVersion = 0;
		}

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="b">拷贝对象</param>
        public void assign(ref EnlargeBagRe b)
        {
            // Value copy of ret, capacity and bagVersion; b is only read.
            this.ret = b.ret;
            this.capacity = b.capacity;
            this.bagVersion = b.bagVersion;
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
        /// <returns>EnlargeBagRe</returns>
        public static EnlargeBagRe create()
        {
            var ret = new EnlargeBagRe();
            return ret;
        }

        /// <summary>
        /// 编码成二进制流
        /// </summary>
        /// <param name="s">二进制流</param>
        /// <returns>使用后的s指针</returns>
        public OctetsStream marshal(OctetsStream s)
        {
            // Each tag is the id shifted left by two with wire type 0: 4, 8 and 12 for ids 1 to 3.
            // unmarshal's cases must keep these ids.
            if (this.ret != 0)
            {
                s.marshal1(4); s.marshal(ret);
            } 
            if (this.capacity != 0)
            {
                s.marshal1(8); s.marshal(capacity);
            } 
            if (this.bagVersion != 0)
            {
                s.marshal1(12); s.marshal(bagVersion);
            } 
            if (this.pIndex != 0)
            {
                s.marshal1(248); s.marshal(pIndex);
            } 
            // The 0 byte terminates the bean and stops the reader loop.
            return s.marshal1(0);
        }

        /// <summary>
        /// 解码，名字有s的为局部变量
        /// </summary>
        /// <param name="s">二进制流</param>
        /// <returns>使用后的s指针</returns>
        public OctetsStream unmarshal(OctetsStream s)
        {
            // init() is empty, so any field absent from the stream keeps its previous value in a
            // reused instance.
            init();
            while (true)
            {
                int subTag0 = s.unmarshalUInt1();
                // Example: tag 9 gives wire type 1 and field 2, so capacity is read through
                // unmarshalInt with wire type 1.
                int subType0 = subTag0 & 3;
                switch (subTag0 >> 2)
                {
                    case 0://结束符
                        return s;
                    case 1:
                        this.ret = s.unmarshalInt(subType0);
                        break;
                    case 2:
                        this.capacity = s.unmarshalInt(subType0);
                        break;
                    case 3:
                        this.bagVersion = s.unmarshalInt(subType0);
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
