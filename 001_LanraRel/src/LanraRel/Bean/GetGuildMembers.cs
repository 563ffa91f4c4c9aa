/*
 * Defines a request whose only payload is the packet sequence number, encoded through OctetsStream
 * with the same tag scheme as the other beans here. marshal writes field 62 only when pIndex is
 * non-zero and then a zero terminator, so a default request encodes as the single tag 0. unmarshal
 * reads tags until that terminator, keeps field 62 and skips all others.
 */
using System;

namespace LanraRel.Bean
{
    /// <summary> 查询公会成员
    /// 
    /// </summary>
    public class GetGuildMembers : IBean
    {
        public const int BEAN_TYPE = 275;
				
        /// <summary>
        /// Packet sequence number and the only state; reset and assign do not touch it.
        /// </summary>
        public int pIndex;
				
        /// <summary>
        /// 构造器
        /// </summary>		
        public GetGuildMembers()
        {
        }
		
        /// <summary>
        /// 重置状态
        /// </summary>		
        public void reset()
        {
        }
		
        /// <summary>
        /// 对象拷贝
        /// </summary>
        public void assign(ref GetGuildMembers b)
        {
        }
		
        /// <summary>
        /// 返回所属协议的类型
        /// </summary>		
        public int Type()
        {
        	return GetGuildMembers.BEAN_TYPE;
        }
		
        /// <summary>
        /// 获取bean注册类型
        /// </summary>		
        public int reType()
        {
        	return 0;
        }
		
        /// <summary>
        /// 获取编码后的字节数估计值，可用来优化分配空间
        /// </summary>		
        public int initSize()
        {
        	return 64;
        }
		
        /// <summary>
        /// 获取Rpac包序
        /// </summary>		
        public int getPIndex()
        {
            return this.pIndex;
        }
        /// <summary>
        /// 设置Rpac包序
        /// </summary>
        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }
		
        /// <summary>
        /// 获取编码后的字节数上限，约定范围：256~1024
        /// </summary>		
        public int maxSize()
        {
        	return 1024;
        }
		
        /// <summary>
        /// 初始化
        /// </summary>		
        public void init()
        {
        }
		
        /// <summary>
        /// 构造器
        /// </summary>		
        public static GetGuildMembers create()
        {
            GetGuildMembers self = new GetGuildMembers();
            return self;
        }
		
        /// <summary>
        /// 编码
        /// </summary>		
        public OctetsStream marshal(OctetsStream _os_)
        {
            if (this.pIndex != 0)
            {
                // Tag 248 is field 62 with kind 0 (62 << 2).
                _os_.marshal1(248).marshal(this.pIndex);
            }
            return _os_.marshal1(0);
        }
		
        /// <summary>
        /// 解码
        /// </summary>		
        public OctetsStream unmarshal(OctetsStream _os_)
        {
        	this.init();
        	
        	for (;;)
        	{
        		int _t = _os_.unmarshalUInt1();
        		// _k, the low two bits of the tag, is the kind passed to unmarshalInt or
        		// unmarshalSkipVar.
        		int _k = _t & 3;
        		// Example: tag 248 >> 2 = 62 selects pIndex, and tag 0 >> 2 = 0 returns.
        		switch(_t >> 2)
        		{
				case 0:
					return _os_;
				case 62:
					this.pIndex = _os_.unmarshalInt(_k);
					break;
				default:
					// Any other field is skipped by its kind, so a sender may add fields without
					// breaking this decoder.
					_os_.unmarshalSkipVar(_k);
					break;
                }
            }
        }
    }
}
