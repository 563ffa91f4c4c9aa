/*
 * Carries the tower ranking reply, made of an own rank, a damage total and a list of
 * GuildTowerRankInfo entries, converted to and from an OctetsStream. marshal writes the scalars
 * under single-byte tags when they are non-zero. It writes the list as a two-byte header, a count
 * and each entry, then pIndex and a zero terminator. unmarshal calls init for a fresh list and
 * fills fields by tag until the terminator. Constructors and assign copy entries into this
 * object's own list, with null treated as empty.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
    /// <summary> 公会爬塔排行数据返回
    /// 
    /// </summary>
    public class GetGuildTowerRankRe : IBean
    {
        public const int BEAN_TYPE = 121403;
		
        /// <summary>
        /// Packet sequence number carried as field 62; reset and assign leave it unchanged.
        /// </summary>
        public int pIndex;
        
        public int rank;
        /// <summary>
        /// 64-bit value sent as field 2 and read back with unmarshalLong.
        /// </summary>
        public long damage;
        /// <summary>
        /// 排行数据
        /// </summary>		
        public List<GuildTowerRankInfo> data;
		
        /// <summary>
        /// 构造器
        /// </summary>		
        public GetGuildTowerRankRe(int rank, long damage, ICollection<GuildTowerRankInfo> data)
        {
        	this.rank = rank;
        	this.damage = damage;
        	// The list is always created, so data is non-null after construction even when the
        	// argument is null.
        	this.data = new List<GuildTowerRankInfo>();
        	if (data != null)
        	{
        		this.data.AddRange(data);
        	}
        }
		
        /// <summary>
        /// 构造器
        /// </summary>		
        public GetGuildTowerRankRe()
        {
        	this.data = new List<GuildTowerRankInfo>();
        }
		
        /// <summary>
        /// 重置状态
        /// </summary>		
        public void reset()
        {
        	this.rank = 0;
        	this.damage = 0L;
        	// Clear empties the current list, while init replaces it with a new one.
        	this.data.Clear();
        }
		
        /// <summary>
        /// 对象拷贝
        /// </summary>
        public void assign(ref GetGuildTowerRankRe b)
        {
        	this.rank = b.rank;
        	this.damage = b.damage;
        	// Clearing first makes assign replace the entries rather than append to them.
        	this.data.Clear();
        	if (b.data != null)
        	{
        		this.data.AddRange(b.data);
        	}
        }
		
        /// <summary>
        /// 返回所属协议的类型
        /// </summary>		
        public int Type()
        {
        	return GetGuildTowerRankRe.BEAN_TYPE;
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
        	this.data = new List<GuildTowerRankInfo>();
        }
		
        /// <summary>
        /// 构造器
        /// </summary>		
        public static GetGuildTowerRankRe create()
        {
            GetGuildTowerRankRe self = new GetGuildTowerRankRe();
            return self;
        }
		
        /// <summary>
        /// 编码
        /// </summary>		
        public OctetsStream marshal(OctetsStream _os_)
        {
            if (this.rank != 0)
            {
            	// Tag 4 is field 1 and tag 8 is field 2, both with kind 0.
            	_os_.marshal1(4).marshal(this.rank);
            }
            
            if (this.damage != 0L)
            {
            	_os_.marshal1(8).marshal(this.damage);
            }
            
            // An empty list is not written, and the decoder then keeps the empty list from init.
            if (this.data != null && this.data.Count > 0)
            {
            	// 3842 is 0x0F02: tag 15 = 3 << 2 | 3 for field 3, then sub byte 2, the element
            	// kind that the decoder passes to unmarshalBeanKV.
            	_os_.marshal2(3842).marshalUInt(this.data.Count);
            	for (int i = 0; i < this.data.Count; i++)
            	{
            		_os_.marshal(this.data[i]);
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
        	// init replaces data with a new list, so a list obtained earlier is left as it was.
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
					this.rank = _os_.unmarshalInt(_k);
					break;
				case 2:
					this.damage = _os_.unmarshalLong(_k);
					break;
				case 3:
					this.data.Clear();
					// Only kind 3 carries a list; other kinds are skipped and data stays empty.
					if (_k != 3)
					{
						_os_.unmarshalSkipVar(_k);
					}
					else
					{
						_k = _os_.unmarshalUInt1();
						// A sub byte of 8 or more is skipped whole; for the header written by
						// marshal it is 2.
						if (_k >> 3 != 0)
						{
							_os_.unmarshalSkipVarSub(_k);
						}
						else
						{
							_k &= 7;
							int _n = _os_.unmarshalUInt();
							// Capacity is capped at 65536; for example n = 10 reserves 10 slots,
							// and a larger count grows the list only as entries are read.
							this.data.Capacity = (_n < 65536 ? _n : 65536);
							while (_n > 0)
							{
								// Each entry is decoded into a fresh GuildTowerRankInfo from
								// create.
								this.data.Add(_os_.unmarshalBeanKV(GuildTowerRankInfo.create(), _k));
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
					// Unknown fields are skipped by kind.
					break;
                }
            }
        }
    }
}
