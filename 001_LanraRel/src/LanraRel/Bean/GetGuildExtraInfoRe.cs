/*
 * Carries a reply holding a result code, a guild id and a nested extra-info bean, and converts it
 * to and from an OctetsStream as tagged fields. Each tag byte packs a field number in its upper
 * six bits and a value kind in its lower two bits. marshal writes only non-zero or non-empty
 * fields and ends with a zero tag. unmarshal loops over tags until it meets that zero and skips
 * field numbers it does not know. Every constructor and init create the nested info object, so
 * reset and assign call into it directly.
 */
using System;

namespace LanraRel.Bean
{
    /// <summary> 在线玩家玩家查询某公会额外信息回执
    /// 
    /// </summary>
    public class GetGuildExtraInfoRe : IBean
    {
        public const int BEAN_TYPE = 302;
		
        /// <summary>
        /// Packet sequence number, sent as field 62 (tag 248 = 62 &lt;&lt; 2); reset and assign
        /// leave it unchanged.
        /// </summary>
        public int pIndex;
        
        public int ret;
        public long guildId;
        public GuildClientExtraInfo info;
		
        /// <summary>
        /// 构造器
        /// </summary>		
        public GetGuildExtraInfoRe(int ret, long guildId, GuildClientExtraInfo info)
        {
        	this.ret = ret;
        	this.guildId = guildId;
        	// The kept instance is a new one from create, filled through assign from the argument.
        	this.info = GuildClientExtraInfo.create();
        	this.info.assign(ref info);
        }
		
        /// <summary>
        /// 构造器
        /// </summary>		
        public GetGuildExtraInfoRe()
        {
        	this.info = GuildClientExtraInfo.create();
        }
		
        /// <summary>
        /// 重置状态
        /// </summary>		
        public void reset()
        {
        	this.ret = 0;
        	this.guildId = 0L;
        	this.info.reset();
        }
		
        /// <summary>
        /// 对象拷贝
        /// </summary>
        public void assign(ref GetGuildExtraInfoRe b)
        {
        	this.ret = b.ret;
        	this.guildId = b.guildId;
        	this.info.assign(ref b.info);
        }
		
        /// <summary>
        /// 返回所属协议的类型
        /// </summary>		
        public int Type()
        {
        	return GetGuildExtraInfoRe.BEAN_TYPE;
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
        	this.info = GuildClientExtraInfo.create();
        }
		
        /// <summary>
        /// 构造器
        /// </summary>		
        public static GetGuildExtraInfoRe create()
        {
            GetGuildExtraInfoRe self = new GetGuildExtraInfoRe();
            return self;
        }
		
        /// <summary>
        /// 编码
        /// </summary>		
        public OctetsStream marshal(OctetsStream _os_)
        {
            if (this.ret != 0)
            {
            	// Tag 4 is field 1 with kind 0 (1 << 2); a zero ret is not written, and case 1 in
            	// unmarshal is the only reader.
            	_os_.marshal1(4).marshal(this.ret);
            }
            
            if (this.guildId != 0L)
            {
            	_os_.marshal1(8).marshal(this.guildId);
            }
            
            // Remember the stream length before the nested bean so the whole field can be dropped
            // if it added almost nothing.
            int _info_size = _os_.size();
            // Tag 14 is field 3 with kind 2 (3 << 2 | 2); unmarshal sends field 3 to
            // unmarshalBean.
            this.info.marshal(_os_.marshal1(14));
            // Fewer than 3 new bytes means the tag plus at most one more byte, such as an empty
            // nested bean's zero terminator (14 then 0); resizing back to the saved length removes
            // the field.
            if (_os_.size() - _info_size < 3)
            {
                _os_.resize(_info_size);
            }
            
            if (this.pIndex != 0)
            {
                _os_.marshal1(248).marshal(this.pIndex);
            }
            // Tag 0 is the terminator that ends the decode loop.
            return _os_.marshal1(0);
        }
		
        /// <summary>
        /// 解码
        /// </summary>		
        public OctetsStream unmarshal(OctetsStream _os_)
        {
        	// init puts a fresh info in place before any field is read.
        	this.init();
        	
        	for (;;)
        	{
        		int _t = _os_.unmarshalUInt1();
        		// The low two bits are the kind passed to each read; for tag 14 that is 2, and 14
        		// >> 2 = 3 selects the info case.
        		int _k = _t & 3;
        		switch(_t >> 2)
        		{
				case 0:
					return _os_;
				case 1:
					this.ret = _os_.unmarshalInt(_k);
					break;
				case 2:
					this.guildId = _os_.unmarshalLong(_k);
					break;
				case 3:
					_os_.unmarshalBean(this.info, _k);
					break;
				case 62:
					this.pIndex = _os_.unmarshalInt(_k);
					break;
				default:
					// Unknown field numbers are skipped according to their kind, so a stream with
					// extra fields still decodes.
					_os_.unmarshalSkipVar(_k);
					break;
                }
            }
        }
    }
}
