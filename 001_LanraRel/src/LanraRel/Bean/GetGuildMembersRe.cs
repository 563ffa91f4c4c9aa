/*
 * Carries a guild member reply with a result code, the leader id, two lists of ids and a list of
 * GuildRoleInfo beans, all converted to and from an OctetsStream. Scalars go out under single-byte
 * tags and are omitted when zero. Each non-empty list goes out as a two-byte header, a count and
 * its elements. unmarshal first calls init to put new empty lists in place, then fills fields as
 * their tags arrive until the zero terminator. Constructors and assign copy the incoming
 * collections into this object's own lists and treat null as empty.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
    /// <summary> 查询公会成员 返回
    /// 
    /// </summary>
    public class GetGuildMembersRe : IBean
    {
        public const int BEAN_TYPE = 276;
		
        /// <summary>
        /// Packet sequence number carried as field 62; reset and assign leave it as it is.
        /// </summary>
        public int pIndex;
        
        public int ret;
        public long leader;
        /// <summary>
        /// 副会长
        /// </summary>		
        public List<long> viceLeaders;
        /// <summary>
        /// 精英
        /// </summary>		
        public List<long> elites;
        /// <summary>
        /// 成员
        /// </summary>		
        public List<GuildRoleInfo> members;
		
        /// <summary>
        /// 构造器
        /// </summary>		
        public GetGuildMembersRe(int ret, long leader, ICollection<long> viceLeaders, ICollection<long> elites, ICollection<GuildRoleInfo> members)
        {
        	this.ret = ret;
        	this.leader = leader;
        	// A new list is made even for a null argument, so the three lists are non-null after
        	// either constructor.
        	this.viceLeaders = new List<long>();
        	if (viceLeaders != null)
        	{
        		this.viceLeaders.AddRange(viceLeaders);
        	}
        	this.elites = new List<long>();
        	if (elites != null)
        	{
        		this.elites.AddRange(elites);
        	}
        	this.members = new List<GuildRoleInfo>();
        	if (members != null)
        	{
        		this.members.AddRange(members);
        	}
        }
		
        /// <summary>
        /// 构造器
        /// </summary>		
        public GetGuildMembersRe()
        {
        	this.viceLeaders = new List<long>();
        	this.elites = new List<long>();
        	this.members = new List<GuildRoleInfo>();
        }
		
        /// <summary>
        /// 重置状态
        /// </summary>		
        public void reset()
        {
        	this.ret = 0;
        	this.leader = 0L;
        	// Clear empties the existing lists in place, while init replaces them with new ones.
        	this.viceLeaders.Clear();
        	this.elites.Clear();
        	this.members.Clear();
        }
		
        /// <summary>
        /// 对象拷贝
        /// </summary>
        public void assign(ref GetGuildMembersRe b)
        {
        	this.ret = b.ret;
        	this.leader = b.leader;
        	// Clearing before AddRange replaces the contents rather than appending to them; a null
        	// source list leaves this one empty.
        	this.viceLeaders.Clear();
        	if (b.viceLeaders != null)
        	{
        		this.viceLeaders.AddRange(b.viceLeaders);
        	}
        	this.elites.Clear();
        	if (b.elites != null)
        	{
        		this.elites.AddRange(b.elites);
        	}
        	this.members.Clear();
        	if (b.members != null)
        	{
        		this.members.AddRange(b.members);
        	}
        }
		
        /// <summary>
        /// 返回所属协议的类型
        /// </summary>		
        public int Type()
        {
        	return GetGuildMembersRe.BEAN_TYPE;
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
        	this.viceLeaders = new List<long>();
        	this.elites = new List<long>();
        	this.members = new List<GuildRoleInfo>();
        }
		
        /// <summary>
        /// 构造器
        /// </summary>		
        public static GetGuildMembersRe create()
        {
            GetGuildMembersRe self = new GetGuildMembersRe();
            return self;
        }
		
        /// <summary>
        /// 编码
        /// </summary>		
        public OctetsStream marshal(OctetsStream _os_)
        {
            if (this.ret != 0)
            {
            	// Tag 4 is field 1 and tag 8 is field 2, both with kind 0.
            	_os_.marshal1(4).marshal(this.ret);
            }
            
            if (this.leader != 0L)
            {
            	_os_.marshal1(8).marshal(this.leader);
            }
            
            // An empty list is not written, and the decoder then keeps the empty list made by
            // init.
            if (this.viceLeaders != null && this.viceLeaders.Count > 0)
            {
            	// 3840 is 0x0F00, which splits into tag byte 15 = 3 << 2 | 3 (field 3, list kind
            	// 3) and a second byte 0 that the decoder reads back as the element kind.
            	_os_.marshal2(3840).marshalUInt(this.viceLeaders.Count);
            	for (int i = 0; i < this.viceLeaders.Count; i++)
            	{
            		_os_.marshal(this.viceLeaders[i]);
            	}
            }
            
            if (this.elites != null && this.elites.Count > 0)
            {
            	// 4864 is 0x1300: tag 19 = 4 << 2 | 3 for field 4, with element kind 0.
            	_os_.marshal2(4864).marshalUInt(this.elites.Count);
            	for (int i = 0; i < this.elites.Count; i++)
            	{
            		_os_.marshal(this.elites[i]);
            	}
            }
            
            if (this.members != null && this.members.Count > 0)
            {
            	// 5890 is 0x1702: tag 23 = 5 << 2 | 3 for field 5, with element kind 2; the
            	// decoder reads members with unmarshalBeanKV.
            	_os_.marshal2(5890).marshalUInt(this.members.Count);
            	for (int i = 0; i < this.members.Count; i++)
            	{
            		_os_.marshal(this.members[i]);
            	}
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
        	// init replaces the three lists with new ones, so lists obtained from this object
        	// earlier are not emptied by decoding.
        	this.init();
        	
        	for (;;)
        	{
        		int _t = _os_.unmarshalUInt1();
        		int _k = _t & 3;
        		switch(_t >> 2)
        		{
				case 0:
					return _os_;
				case 1:
					this.ret = _os_.unmarshalInt(_k);
					break;
				case 2:
					this.leader = _os_.unmarshalLong(_k);
					break;
				case 3:
					this.viceLeaders.Clear();
					// A list field must have kind 3; any other kind is skipped whole and the list
					// stays empty.
					if (_k != 3)
					{
						_os_.unmarshalSkipVar(_k);
					}
					else
					{
						_k = _os_.unmarshalUInt1();
						// A sub byte of 8 or more is skipped with unmarshalSkipVarSub; only values
						// 0 to 7 are read as an element kind.
						if (_k >> 3 != 0)
						{
							_os_.unmarshalSkipVarSub(_k);
						}
						else
						{
							_k &= 7;
							int _n = _os_.unmarshalUInt();
							// Capacity is capped at 65536, so a count of 1,000,000 reserves 65536
							// slots up front, and the list grows past that only as elements are
							// actually read.
							this.viceLeaders.Capacity = (_n < 65536 ? _n : 65536);
							while (_n > 0)
							{
								this.viceLeaders.Add(_os_.unmarshalLongKV(_k));
								_n--;
							}
							// This break leaves the switch, as the one after the else block does
							// on the other paths.
							break;
						}
					}
					break;
				case 4:
					this.elites.Clear();
					if (_k != 3)
					{
						_os_.unmarshalSkipVar(_k);
					}
					else
					{
						_k = _os_.unmarshalUInt1();
						if (_k >> 3 != 0)
						{
							_os_.unmarshalSkipVarSub(_k);
						}
						else
						{
							_k &= 7;
							int _n = _os_.unmarshalUInt();
							this.elites.Capacity = (_n < 65536 ? _n : 65536);
							while (_n > 0)
							{
								this.elites.Add(_os_.unmarshalLongKV(_k));
								_n--;
							}
							break;
						}
					}
					break;
				case 5:
					this.members.Clear();
					if (_k != 3)
					{
						_os_.unmarshalSkipVar(_k);
					}
					else
					{
						// For the tag 23 header written by marshal the sub byte is 2, so _k
						// becomes 2 below.
						_k = _os_.unmarshalUInt1();
						if (_k >> 3 != 0)
						{
							_os_.unmarshalSkipVarSub(_k);
						}
						else
						{
							_k &= 7;
							int _n = _os_.unmarshalUInt();
							this.members.Capacity = (_n < 65536 ? _n : 65536);
							while (_n > 0)
							{
								// Each element is decoded into a fresh GuildRoleInfo from create.
								this.members.Add(_os_.unmarshalBeanKV(GuildRoleInfo.create(), _k));
								_n--;
							}
							break;
						}
					}
					break;
				case 62:
					this.pIndex = _os_.unmarshalInt(_k);
					break;
				default:
					_os_.unmarshalSkipVar(_k);
					break;
                }
            }
        }
    }
}
