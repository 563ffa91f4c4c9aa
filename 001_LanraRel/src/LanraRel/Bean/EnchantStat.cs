/*
 * Carries two float values and pIndex through OctetsStream's tagged format. marshal writes each
 * non-zero float as a two-byte tag followed by the value, pIndex under id 62, and a 0 terminator.
 * unmarshal reads tags until that 0, decoding ids 1 and 2 with unmarshalFloat and skipping unknown
 * ids.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class EnchantStat : IBean
    {
        /// <summary>
        /// 命令号
        /// </summary>
        public const int BEAN_TYPE = 2147287137;

        /// <summary>
        /// Integer field id 62, written only when non-zero; reset() and assign() ignore it.
        /// </summary>
        public int pIndex;

        public float valuePoint;

        public float addPoint;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="valuePoint">新加这次强化的成功率</param>
        /// <param name="addPoint">新加的成功宝石成功率</param>
        public EnchantStat(float valuePoint, float addPoint)
        {
            this.valuePoint = valuePoint;
            this.addPoint = addPoint;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public EnchantStat()
        {
        }

        /// <summary>
        /// 恢复对象到最初构造状态
        /// </summary>
        public void reset()
        {
            // 0 is also the value marshal omits for both floats.
            valuePoint = 0;
            addPoint = 0;
		}

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="b">拷贝对象</param>
        public void assign(ref EnchantStat b)
        {
            this.valuePoint = b.valuePoint;
            this.addPoint = b.addPoint;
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
        /// <returns>EnchantStat</returns>
        public static EnchantStat create()
        {
            var ret = new EnchantStat();
            return ret;
        }

        /// <summary>
        /// 编码成二进制流
        /// </summary>
        /// <param name="s">二进制流</param>
        /// <returns>使用后的s指针</returns>
        public OctetsStream marshal(OctetsStream s)
        {
            // A float comparison: -0.0 equals 0 and is not written, while NaN compares unequal and
            // is written.
            if (this.valuePoint != 0)
            {
                // 1800 is 0x0708: tag 0x07 is field 1 with wire type 3, followed by the byte 0x08;
                // the reader passes wire type 3 to unmarshalFloat.
                s.marshal2(1800); s.marshal(valuePoint);
            } 
            if (this.addPoint != 0)
            {
                // 2824 is 0x0B08: field 2 with wire type 3, followed by the same 0x08 byte.
                s.marshal2(2824); s.marshal(addPoint);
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
            // Nothing is zeroed first, so a float missing from the stream keeps its earlier value.
            init();
            while (true)
            {
                int subTag0 = s.unmarshalUInt1();
                // For tag 0x07, subType0 is 3 and the id is 1, so valuePoint is read through
                // unmarshalFloat(3).
                int subType0 = subTag0 & 3;
                switch (subTag0 >> 2)
                {
                    case 0://结束符
                        return s;
                    case 1:
                        this.valuePoint = s.unmarshalFloat(subType0);
                        break;
                    case 2:
                        this.addPoint = s.unmarshalFloat(subType0);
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
