/*
 * Carries a reply made of a single result code plus the packet sequence number, encoded to and
 * from an OctetsStream as tagged fields. marshal writes ret as field 1 and pIndex as field 62,
 * each only when non-zero, and then the zero terminator. unmarshal reads tags until that
 * terminator and skips fields it does not know. A zero ret is not written, so a freshly created
 * object decodes it as 0.
 */
using System;

namespace LanraRel.Bean
{
    /// <summary> 回应请求领取爬塔首杀奖励
    /// 
    /// </summary>
    public class GetGuildTowerAwardRe : IBean
    {
        public const int BEAN_TYPE = 121406;
		
        public int pIndex;
        
        /// <summary>
        /// Result code; reset sets it to 0 and assign copies it, while pIndex is left alone by
        /// both.
        /// </summary>
        public int ret;
		
        /// <summary>
        /// 构造器
        /// </summary>		
        public GetGuildTowerAwardRe(int ret)
        {
        	this.ret = ret;
        }
		
        /// <summary>
        /// 构造器
        /// </summary>		
        public GetGuildTowerAwardRe()
        {
        }
		
        /// <summary>
        /// 重置状态
        /// </summary>		
        public void reset()
        {
        	this.ret = 0;
        }
		
        /// <summary>
        /// 对象拷贝
        /// </summary>
        public void assign(ref GetGuildTowerAwardRe b)
        {
        	this.ret = b.ret;
        }
		
        /// <summary>
        /// 返回所属协议的类型
        /// </summary>		
        public int Type()
        {
        	return GetGuildTowerAwardRe.BEAN_TYPE;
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
        	return 256;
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
        public static GetGuildTowerAwardRe create()
        {
            GetGuildTowerAwardRe self = new GetGuildTowerAwardRe();
            return self;
        }
		
        /// <summary>
        /// 编码
        /// </summary>		
        public OctetsStream marshal(OctetsStream _os_)
        {
            if (this.ret != 0)
            {
            	// Tag 4 is field 1 with kind 0 (1 << 2).
            	_os_.marshal1(4).marshal(this.ret);
            }
            
            if (this.pIndex != 0)
            {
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
        		// Example: tag 4 gives _k = 0 and 4 >> 2 = 1, which selects ret; tag 248 gives 62,
        		// which selects pIndex.
        		int _k = _t & 3;
        		switch(_t >> 2)
        		{
				case 0:
					return _os_;
				case 1:
					this.ret = _os_.unmarshalInt(_k);
					break;
				case 62:
					this.pIndex = _os_.unmarshalInt(_k);
					break;
				default:
					// Any other field is skipped by its kind so that decoding can continue.
					_os_.unmarshalSkipVar(_k);
					break;
                }
            }
        }
    }
}
