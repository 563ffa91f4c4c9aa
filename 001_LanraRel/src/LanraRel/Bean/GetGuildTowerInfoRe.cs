/*
 * Carries a tower status reply with six scalar values and three integer lists, converted to and
 * from an OctetsStream. marshal writes the fields in number order, 1 to 9 and then 62. It omits
 * zeros and empty lists and closes with a zero tag. unmarshal calls init to get fresh lists, then
 * dispatches on each tag's field number until the terminator. Both constructors, reset and assign
 * keep the three lists non-null and treat a null source as empty.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
    /// <summary> 返回
    /// 
    /// </summary>
    public class GetGuildTowerInfoRe : IBean
    {
        public const int BEAN_TYPE = 121401;
		
        /// <summary>
        /// Packet sequence number carried as field 62; reset and assign leave it unchanged.
        /// </summary>
        public int pIndex;
        
        public int curLayer;
        /// <summary>
        /// 64-bit value sent as field 2 and read back with unmarshalLong; zero is omitted.
        /// </summary>
        public long BossHp;
        public int tomorrowLayer;
        public int attackTimes;
        public int maxLayer;
        /// <summary>
        /// 今天的爬塔关卡id的配置信息
        /// </summary>		
        public List<int> layerIdOfDay;
        /// <summary>
        /// 可以领取的爬塔关卡奖励 生命周期，只要领取通关奖励后，关卡会从这个列表里删除
        /// </summary>		
        public List<int> towerAwardLayer;
        /// <summary>
        /// 爬塔出现首杀奖励的关卡
        /// </summary>		
        public List<int> towerFirstAwardLayer;
        /// <summary>
        /// 额外购买的攻击次数
        /// </summary>		
        public int extraBuyTimes;
		
        /// <summary>
        /// 构造器
        /// </summary>		
        public GetGuildTowerInfoRe(int curLayer, long BossHp, int tomorrowLayer, int attackTimes, int maxLayer, ICollection<int> layerIdOfDay, ICollection<int> towerAwardLayer, ICollection<int> towerFirstAwardLayer, int extraBuyTimes)
        {
        	this.curLayer = curLayer;
        	this.BossHp = BossHp;
        	this.tomorrowLayer = tomorrowLayer;
        	this.attackTimes = attackTimes;
        	this.maxLayer = maxLayer;
        	// Each list is built new and filled from the argument, so null becomes empty and the
        	// caller's collection object itself is not kept.
        	this.layerIdOfDay = new List<int>();
        	if (layerIdOfDay != null)
        	{
        		this.layerIdOfDay.AddRange(layerIdOfDay);
        	}
        	this.towerAwardLayer = new List<int>();
        	if (towerAwardLayer != null)
        	{
        		this.towerAwardLayer.AddRange(towerAwardLayer);
        	}
        	this.towerFirstAwardLayer = new List<int>();
        	if (towerFirstAwardLayer != null)
        	{
        		this.towerFirstAwardLayer.AddRange(towerFirstAwardLayer);
        	}
        	this.extraBuyTimes = extraBuyTimes;
        }
		
        /// <summary>
        /// 构造器
        /// </summary>		
        public GetGuildTowerInfoRe()
        {
        	this.layerIdOfDay = new List<int>();
        	this.towerAwardLayer = new List<int>();
        	this.towerFirstAwardLayer = new List<int>();
        }
		
        /// <summary>
        /// 重置状态
        /// </summary>		
        public void reset()
        {
        	this.curLayer = 0;
        	this.BossHp = 0L;
        	this.tomorrowLayer = 0;
        	this.attackTimes = 0;
        	this.maxLayer = 0;
        	// Clear empties the existing lists in place, whereas init replaces them with new
        	// instances.
        	this.layerIdOfDay.Clear();
        	this.towerAwardLayer.Clear();
        	this.towerFirstAwardLayer.Clear();
        	this.extraBuyTimes = 0;
        }
		
        /// <summary>
        /// 对象拷贝
        /// </summary>
        public void assign(ref GetGuildTowerInfoRe b)
        {
        	this.curLayer = b.curLayer;
        	this.BossHp = b.BossHp;
        	this.tomorrowLayer = b.tomorrowLayer;
        	this.attackTimes = b.attackTimes;
        	this.maxLayer = b.maxLayer;
        	// Clearing before AddRange replaces the contents; a null source list leaves this one
        	// empty.
        	this.layerIdOfDay.Clear();
        	if (b.layerIdOfDay != null)
        	{
        		this.layerIdOfDay.AddRange(b.layerIdOfDay);
        	}
        	this.towerAwardLayer.Clear();
        	if (b.towerAwardLayer != null)
        	{
        		this.towerAwardLayer.AddRange(b.towerAwardLayer);
        	}
        	this.towerFirstAwardLayer.Clear();
        	if (b.towerFirstAwardLayer != null)
        	{
        		this.towerFirstAwardLayer.AddRange(b.towerFirstAwardLayer);
        	}
        	this.extraBuyTimes = b.extraBuyTimes;
        }
		
        /// <summary>
        /// 返回所属协议的类型
        /// </summary>		
        public int Type()
        {
        	return GetGuildTowerInfoRe.BEAN_TYPE;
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
        	// Declared encoding limit of 256 bytes; initSize's 64 is only the starting allocation
        	// estimate.
        	return 256;
        }
		
        /// <summary>
        /// 初始化
        /// </summary>		
        public void init()
        {
        	this.layerIdOfDay = new List<int>();
        	this.towerAwardLayer = new List<int>();
        	this.towerFirstAwardLayer = new List<int>();
        }
		
        /// <summary>
        /// 构造器
        /// </summary>		
        public static GetGuildTowerInfoRe create()
        {
            GetGuildTowerInfoRe self = new GetGuildTowerInfoRe();
            return self;
        }
		
        /// <summary>
        /// 编码
        /// </summary>		
        public OctetsStream marshal(OctetsStream _os_)
        {
            if (this.curLayer != 0)
            {
            	// Tags 4, 8, 12, 16 and 20 are fields 1 to 5, each with kind 0 (field << 2).
            	_os_.marshal1(4).marshal(this.curLayer);
            }
            
            if (this.BossHp != 0L)
            {
            	_os_.marshal1(8).marshal(this.BossHp);
            }
            
            if (this.tomorrowLayer != 0)
            {
            	_os_.marshal1(12).marshal(this.tomorrowLayer);
            }
            
            if (this.attackTimes != 0)
            {
            	_os_.marshal1(16).marshal(this.attackTimes);
            }
            
            if (this.maxLayer != 0)
            {
            	_os_.marshal1(20).marshal(this.maxLayer);
            }
            
            if (this.layerIdOfDay != null && this.layerIdOfDay.Count > 0)
            {
            	// 6912 is 0x1B00: tag 27 = 6 << 2 | 3 for field 6, then sub byte 0, which the
            	// decoder uses as the element kind for unmarshalIntKV.
            	_os_.marshal2(6912).marshalUInt(this.layerIdOfDay.Count);
            	for (int i = 0; i < this.layerIdOfDay.Count; i++)
            	{
            		_os_.marshal(this.layerIdOfDay[i]);
            	}
            }
            
            if (this.towerAwardLayer != null && this.towerAwardLayer.Count > 0)
            {
            	// 7936 is 0x1F00: tag 31 = 7 << 2 | 3 for field 7, with element kind 0.
            	_os_.marshal2(7936).marshalUInt(this.towerAwardLayer.Count);
            	for (int i = 0; i < this.towerAwardLayer.Count; i++)
            	{
            		_os_.marshal(this.towerAwardLayer[i]);
            	}
            }
            
            if (this.towerFirstAwardLayer != null && this.towerFirstAwardLayer.Count > 0)
            {
            	// 8960 is 0x2300: tag 35 = 8 << 2 | 3 for field 8, with element kind 0.
            	_os_.marshal2(8960).marshalUInt(this.towerFirstAwardLayer.Count);
            	for (int i = 0; i < this.towerFirstAwardLayer.Count; i++)
            	{
            		_os_.marshal(this.towerFirstAwardLayer[i]);
            	}
            }
            
            if (this.extraBuyTimes != 0)
            {
            	// Tag 36 = 9 << 2, field 9 with kind 0.
            	_os_.marshal1(36).marshal(this.extraBuyTimes);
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
        	// init installs new empty lists before decoding; the scalars are not reset here.
        	this.init();
        	
        	for (;;)
        	{
        		int _t = _os_.unmarshalUInt1();
        		int _k = _t & 3;
        		// Example: tag 27 gives field 6 with _k = 3, the list path; tag 36 gives field 9
        		// with _k = 0.
        		switch(_t >> 2)
        		{
				case 0:
					return _os_;
				case 1:
					this.curLayer = _os_.unmarshalInt(_k);
					break;
				case 2:
					this.BossHp = _os_.unmarshalLong(_k);
					break;
				case 3:
					this.tomorrowLayer = _os_.unmarshalInt(_k);
					break;
				case 4:
					this.attackTimes = _os_.unmarshalInt(_k);
					break;
				case 5:
					this.maxLayer = _os_.unmarshalInt(_k);
					break;
				case 6:
					this.layerIdOfDay.Clear();
					// Only kind 3 holds a list; any other kind is skipped and layerIdOfDay stays
					// empty.
					if (_k != 3)
					{
						_os_.unmarshalSkipVar(_k);
					}
					else
					{
						_k = _os_.unmarshalUInt1();
						// A sub byte of 8 or more is skipped whole; for the header that marshal
						// writes it is 0.
						if (_k >> 3 != 0)
						{
							_os_.unmarshalSkipVarSub(_k);
						}
						else
						{
							_k &= 7;
							int _n = _os_.unmarshalUInt();
							// Capacity is capped at 65536; for example n = 3 reserves 3 slots, and
							// n = 100000 reserves 65536 before any element is read.
							this.layerIdOfDay.Capacity = (_n < 65536 ? _n : 65536);
							while (_n > 0)
							{
								// Each entry is read as an int using the element kind taken from
								// the sub byte.
								this.layerIdOfDay.Add(_os_.unmarshalIntKV(_k));
								_n--;
							}
							break;
						}
					}
					break;
				case 7:
					this.towerAwardLayer.Clear();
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
							// Same cap as for layerIdOfDay; the list grows beyond it only as
							// entries arrive.
							this.towerAwardLayer.Capacity = (_n < 65536 ? _n : 65536);
							while (_n > 0)
							{
								this.towerAwardLayer.Add(_os_.unmarshalIntKV(_k));
								_n--;
							}
							break;
						}
					}
					break;
				case 8:
					this.towerFirstAwardLayer.Clear();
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
							// Same 65536 cap on the capacity reserved up front.
							this.towerFirstAwardLayer.Capacity = (_n < 65536 ? _n : 65536);
							while (_n > 0)
							{
								this.towerFirstAwardLayer.Add(_os_.unmarshalIntKV(_k));
								_n--;
							}
							break;
						}
					}
					break;
				case 9:
					this.extraBuyTimes = _os_.unmarshalInt(_k);
					break;
				case 62:
					this.pIndex = _os_.unmarshalInt(_k);
					break;
				default:
					// Unknown field numbers are skipped by kind.
					_os_.unmarshalSkipVar(_k);
					break;
                }
            }
        }
    }
}
