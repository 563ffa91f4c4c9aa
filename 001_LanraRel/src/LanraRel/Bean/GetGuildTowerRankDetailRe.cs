/*
 * Carries two rank numbers, the guild's current rank and the role's rank in the guild, plus the
 * packet sequence number, moved through an OctetsStream as tagged fields. marshal writes
 * guildCurRank as field 1, roleRankInGuild as field 2 and pIndex as field 62, each only when
 * non-zero, then a zero terminator. unmarshal reads them back by field number until that
 * terminator. A rank of 0 is not written, so on the wire it looks the same as a field that was
 * never set.
 */
using System;

namespace LanraRel.Bean
{
    /// <summary> 爬塔排行信息详情
    /// 
    /// </summary>
    public class GetGuildTowerRankDetailRe : IBean
    {
        public const int BEAN_TYPE = 121419;
		
        public int pIndex;
        
        /// <summary>
        /// Sent as field 1; read back with unmarshalInt.
        /// </summary>
        public int guildCurRank;
        /// <summary>
        /// Sent as field 2; read back with unmarshalInt.
        /// </summary>
        public int roleRankInGuild;
		
        /// <summary>
        /// 构造器
        /// </summary>		
        public GetGuildTowerRankDetailRe(int guildCurRank, int roleRankInGuild)
        {
        	this.guildCurRank = guildCurRank;
        	this.roleRankInGuild = roleRankInGuild;
        }
		
        /// <summary>
        /// 构造器
        /// </summary>		
        public GetGuildTowerRankDetailRe()
        {
        }
		
        /// <summary>
        /// 重置状态
        /// </summary>		
        public void reset()
        {
        	// Only the two ranks are cleared; pIndex keeps its value.
        	this.guildCurRank = 0;
        	this.roleRankInGuild = 0;
        }
		
        /// <summary>
        /// 对象拷贝
        /// </summary>
        public void assign(ref GetGuildTowerRankDetailRe b)
        {
        	this.guildCurRank = b.guildCurRank;
        	this.roleRankInGuild = b.roleRankInGuild;
        }
		
        /// <summary>
        /// 返回所属协议的类型
        /// </summary>		
        public int Type()
        {
        	return GetGuildTowerRankDetailRe.BEAN_TYPE;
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
        public static GetGuildTowerRankDetailRe create()
        {
            GetGuildTowerRankDetailRe self = new GetGuildTowerRankDetailRe();
            return self;
        }
		
        /// <summary>
        /// 编码
        /// </summary>		
        public OctetsStream marshal(OctetsStream _os_)
        {
            if (this.guildCurRank != 0)
            {
            	// Tag 4 = 1 << 2, field 1 with kind 0.
            	_os_.marshal1(4).marshal(this.guildCurRank);
            }
            
            if (this.roleRankInGuild != 0)
            {
            	// Tag 8 = 2 << 2, field 2 with kind 0.
            	_os_.marshal1(8).marshal(this.roleRankInGuild);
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
        		int _k = _t & 3;
        		// Example: tag 8 gives 8 >> 2 = 2, which selects roleRankInGuild, and _k = 0.
        		switch(_t >> 2)
        		{
				case 0:
					return _os_;
				case 1:
					this.guildCurRank = _os_.unmarshalInt(_k);
					break;
				case 2:
					this.roleRankInGuild = _os_.unmarshalInt(_k);
					break;
				case 62:
					this.pIndex = _os_.unmarshalInt(_k);
					break;
				default:
					// Unknown fields are skipped by kind so decoding can continue to the
					// terminator.
					_os_.unmarshalSkipVar(_k);
					break;
                }
            }
        }
    }
}
