/*
 * Holds a return code, a capacity and a version number plus pIndex, and moves them through
 * OctetsStream's tagged encoding. Each non-zero field goes out as a tag byte, with the id in the
 * upper six bits and the wire type in the lower two, followed by the value. A 0 byte closes the
 * bean. unmarshal loops over tags until that 0, fills fields with ids 1 to 3 and 62, and skips any
 * other id so that a longer layout still decodes.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class EnlargeStashRe : IBean
    {
        /// <summary>
        /// 命令号
        /// </summary>
        public const int BEAN_TYPE = 61;

        /// <summary>
        /// Field id 62, sent only when non-zero; reset() and assign() leave it alone.
        /// </summary>
        public int pIndex;

        public int ret;

        /// <summary>
        /// Field id 2 (tag 8); 0 is not written.
        /// </summary>
        public int capacity;

        /// <summary>
        /// Field id 3 (tag 12), omitted from the bytes when 0.
        /// </summary>
        public int stashVersion;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ret">返回状态值</param>
        /// <param name="capacity">仓库格子数量</param>
        /// <param name="stashVersion">仓库版本</param>
        public EnlargeStashRe(int ret, int capacity, int stashVersion)
        {
            this.ret = ret;
            this.capacity = capacity;
            this.stashVersion = stashVersion;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public EnlargeStashRe()
        {
        }

        /// <summary>
        /// 恢复对象到最初构造状态
        /// </summary>
        public void reset()
        {
            // pIndex is not part of this reset.
            ret = 0;
            capacity = 0;
            stashVersion = 0;
		}

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="b">拷贝对象</param>
        public void assign(ref EnlargeStashRe b)
        {
            // Copies the three data fields by value; pIndex is not copied.
            this.ret = b.ret;
            this.capacity = b.capacity;
            this.stashVersion = b.stashVersion;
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
        /// <returns>EnlargeStashRe</returns>
        public static EnlargeStashRe create()
        {
            var ret = new EnlargeStashRe();
            return ret;
        }

        /// <summary>
        /// 编码成二进制流
        /// </summary>
        /// <param name="s">二进制流</param>
        /// <returns>使用后的s指针</returns>
        public OctetsStream marshal(OctetsStream s)
        {
            // Tags 4, 8 and 12 carry ids 1, 2 and 3 with wire type 0, matching cases 1 to 3 in
            // unmarshal.
            if (this.ret != 0)
            {
                s.marshal1(4); s.marshal(ret);
            } 
            if (this.capacity != 0)
            {
                s.marshal1(8); s.marshal(capacity);
            } 
            if (this.stashVersion != 0)
            {
                s.marshal1(12); s.marshal(stashVersion);
            } 
            if (this.pIndex != 0)
            {
                s.marshal1(248); s.marshal(pIndex);
            } 
            // Terminating 0 byte, which the reader loop stops on.
            return s.marshal1(0);
        }

        /// <summary>
        /// 解码，名字有s的为局部变量
        /// </summary>
        /// <param name="s">二进制流</param>
        /// <returns>使用后的s指针</returns>
        public OctetsStream unmarshal(OctetsStream s)
        {
            // Nothing is cleared before reading, so fields missing from the stream keep earlier
            // values unless reset() was called.
            init();
            while (true)
            {
                int subTag0 = s.unmarshalUInt1();
                // Example: tag 12 gives wire type 0 and field 3, which is stored in stashVersion.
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
                        this.stashVersion = s.unmarshalInt(subType0);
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
