/*
 * Defines the LanraRel.Bean protocol beans: plain public-field records, each with a marshal and an
 * unmarshal method over an OctetsStream. marshal writes only fields that differ from their default
 * (0, false, empty list, empty string), each after a header whose value shifted right by two is
 * the field number and whose low two bits are a type tag, and then writes a zero header. unmarshal
 * loops over headers, dispatches on the field number, skips unknown numbers by their tag, and
 * returns at field 0. Lists are written as a count followed by the elements. Nested beans (MapItem
 * in MergeMapRe, MysteryShopItem in MysteryShopBuyItemRe) are written inline and removed again
 * when they add nothing. Every bean also carries pIndex as field 62.
 */
namespace LanraRel.Bean
{
	/*
	 * @para mapId 子地图id
	 * @para luck 幸运值
	 * @para affixes 词缀
	 * @para level 等级 
	 * @para isNewGet 是否新获得
	 * @para createTimeMS 生成时间
	 * @para itemId 道具id
	 * @para difficulty 难度
	 */
	public class MapItem : LanraRel.IBean
	{
		/// <summary>
		/// Value returned by Type(); each bean in this file has a different constant.
		/// </summary>
		public const int BEAN_TYPE = 2147287158;

		/// <summary>
		/// Sent as field 62 (header 248, i.e. 62 &lt;&lt; 2 with tag 0). reset and assign leave it
		/// untouched; only setPIndex, direct writes and unmarshal change it.
		/// </summary>
		public int pIndex;
		public int mapId;
		public int luck;
		/// <summary>
		/// Non-null after every constructor and after init. This object owns the list: the
		/// constructor and assign copy elements into it instead of keeping the caller's collection.
		/// </summary>
		public System.Collections.Generic.List<int> affixes;
		public int level;
		public bool isNewGet;
		public long createTimeMS;
		public int itemId;
		public int difficulty;

		/// <summary>
		/// A null affixes argument gives an empty list; all other fields are stored as given.
		/// </summary>
		public MapItem(int mapId, int luck, System.Collections.Generic.ICollection<int> affixes, int level, bool isNewGet, long createTimeMS, int itemId, int difficulty)
		{
			this.mapId = mapId;
			this.luck = luck;
			this.affixes = new System.Collections.Generic.List<int>();
			if (affixes != null)
			{
				this.affixes.AddRange(affixes);
			}
			this.level = level;
			this.isNewGet = isNewGet;
			this.createTimeMS = createTimeMS;
			this.itemId = itemId;
			this.difficulty = difficulty;
		}

		public MapItem()
		{
			this.affixes = new System.Collections.Generic.List<int>();
		}

		/// <summary>
		/// Zeroes the data fields and clears affixes in place, so anyone holding that list sees it
		/// emptied; pIndex keeps its value.
		/// </summary>
		public void reset()
		{
			this.mapId = 0;
			this.luck = 0;
			this.affixes.Clear();
			this.level = 0;
			this.isNewGet = false;
			this.createTimeMS = 0L;
			this.itemId = 0;
			this.difficulty = 0;
		}

		/// <summary>
		/// Copies every data field from b except pIndex. affixes is cleared and refilled, so this
		/// object keeps its own list instance; b itself must not be null.
		/// </summary>
		public void assign(ref MapItem b)
		{
			this.mapId = b.mapId;
			this.luck = b.luck;
			this.affixes.Clear();
			if (b.affixes != null)
			{
				this.affixes.AddRange(b.affixes);
			}
			this.level = b.level;
			this.isNewGet = b.isNewGet;
			this.createTimeMS = b.createTimeMS;
			this.itemId = b.itemId;
			this.difficulty = b.difficulty;
		}

		/// <summary>
		/// Type, reType, initSize and maxSize only return fixed values; none of the methods shown
		/// here call them.
		/// </summary>
		public int Type()
		{
			return BEAN_TYPE;
		}

		public int reType()
		{
			return 0;
		}

		public int initSize()
		{
			return 64;
		}

		public int getPIndex()
		{
			return this.pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public int maxSize()
		{
			return 256;
		}

		/// <summary>
		/// Called first by unmarshal. It installs a new empty affixes list rather than clearing the
		/// old one, so a list taken from this object earlier is left as it was. Scalar fields are
		/// not touched, so any field the stream omits keeps its previous value.
		/// </summary>
		public void init()
		{
			this.affixes = new System.Collections.Generic.List<int>();
		}

		public static MapItem create()
		{
			MapItem b = new MapItem();
			return b;
		}

		/// <summary>
		/// Each marshal1(h) header holds field h &gt;&gt; 2 and tag h &amp; 3. For example 4 is
		/// field 1 and 28 is field 7, both tag 0. Zero-valued fields are skipped entirely, so field
		/// order on the wire follows this method, not the field numbers alone. Returns the same
		/// stream for chaining.
		/// </summary>
		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream _os)
		{
			if (mapId != 0)
			{
				_os.marshal1(4).marshal(this.mapId);
			}
			if (luck != 0)
			{
				_os.marshal1(8).marshal(this.luck);
			}
			if (affixes != null && affixes.Count > 0)
			{
				// 3840 is 15 << 8. The byte 15 is field 3 with tag 3, which case 3 expects; the
				// next byte 0 is read there as the element tag. The count and then each int
				// follow.
				_os.marshal2(3840).marshalUInt(this.affixes.Count);
				for (int i0 = 0; i0 < this.affixes.Count; i0++)
				{
					int _v_ = this.affixes[i0];
					_os.marshal(_v_);
				}
			}
			if (level != 0)
			{
				_os.marshal1(16).marshal(this.level);
			}
			if (isNewGet != false)
			{
				// true is sent as header 20 (field 5) followed by the byte 1; false is not sent at
				// all.
				_os.marshal1(20).marshal1(1);
			}
			if (createTimeMS != 0L)
			{
				_os.marshal1(24).marshal(this.createTimeMS);
			}
			if (itemId != 0)
			{
				_os.marshal1(28).marshal(this.itemId);
			}
			if (difficulty != 0)
			{
				_os.marshal1(32).marshal(this.difficulty);
			}
			if (pIndex != 0)
			{
				_os.marshal1(248).marshal(pIndex);
			}
			// This zero header is what ends the reader's loop at case 0. Without it, unmarshal
			// keeps reading into whatever follows.
			return _os.marshal1(0);
		}

		/// <summary>
		/// Fields may arrive in any order. A repeated scalar field overwrites the earlier value,
		/// and a repeated list field replaces the earlier list, because case 3 clears affixes
		/// before reading.
		/// </summary>
		public LanraRel.OctetsStream unmarshal(LanraRel.OctetsStream _os)
		{
			init();
			for (;;)
			{
				// The low two bits are the tag that the typed readers need, and the remaining bits
				// are the field number. For example, header 28 gives tag 0 and field 7.
				int _h_ = _os.unmarshalUInt1();
				int _t_ = _h_ & 3;
				switch (_h_ >> 2)
				{
					case 0:
						{
							return _os;
						}
					case 1:
						{
							mapId = _os.unmarshalInt(_t_);
							break;
						}
					case 2:
						{
							luck = _os.unmarshalInt(_t_);
							break;
						}
					case 3:
						{
							this.affixes.Clear();
							// Only tag 3 carries a list. Any other tag for this field is skipped,
							// which leaves affixes empty.
							if (_t_ != 3)
							{
								_os.unmarshalSkipVar(_t_);
							}
							else
							{
								_t_ = _os.unmarshalUInt1();
								// The sub byte's low three bits are the element tag. If any higher
								// bit is set, the whole value is skipped with unmarshalSkipVarSub
								// and affixes stays empty.
								if (_t_ >> 3 != 0)
								{
									_os.unmarshalSkipVarSub(_t_);
								}
								else
								{
									_t_ &= 7;
									int _n_ = _os.unmarshalUInt();
									// The capacity is taken from the declared count but capped, so
									// a huge count does not preallocate. For example, a count of
									// 100000 reserves 65536 slots, and the list grows as the loop
									// keeps adding all 100000 elements.
									this.affixes.Capacity = _n_ < 65536 ? _n_ : 65536;
									for (; _n_ > 0; --_n_)
									{
										this.affixes.Add(_os.unmarshalIntKV(_t_));
									}
								}
							}
							break;
						}
					case 4:
						{
							level = _os.unmarshalInt(_t_);
							break;
						}
					case 5:
						{
							// Any non-zero value counts as true, which matches the byte 1 that
							// marshal writes.
							isNewGet = _os.unmarshalInt(_t_) != 0;
							break;
						}
					case 6:
						{
							// createTimeMS is the only field here read with the long reader,
							// matching the long overload used in marshal.
							createTimeMS = _os.unmarshalLong(_t_);
							break;
						}
					case 7:
						{
							itemId = _os.unmarshalInt(_t_);
							break;
						}
					case 8:
						{
							difficulty = _os.unmarshalInt(_t_);
							break;
						}
					case 62:
						{
							this.pIndex = _os.unmarshalInt(_t_);
							break;
						}
					// Unknown field numbers are skipped by their tag, so a stream with extra
					// fields still decodes the known ones.
					default:
						{
							_os.unmarshalSkipVar(_t_);
							break;
						}
				}
			}
		}
	}

	/// <summary>
	/// A bean with no data fields. Its encoding is just pIndex when non-zero, then the terminator,
	/// so a default instance marshals to the single zero header.
	/// </summary>
	public class MapWorkBuyTimes : LanraRel.IBean
	{
		public const int BEAN_TYPE = 120068;

		public int pIndex;
		public MapWorkBuyTimes()
		{
		}

		public void reset()
		{
		}

		public void assign(ref MapWorkBuyTimes b)
		{
		}

		public int Type()
		{
			return BEAN_TYPE;
		}

		public int reType()
		{
			return 0;
		}

		public int initSize()
		{
			return 64;
		}

		public int getPIndex()
		{
			return this.pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public int maxSize()
		{
			return 256;
		}

		public void init()
		{
		}

		public static MapWorkBuyTimes create()
		{
			MapWorkBuyTimes b = new MapWorkBuyTimes();
			return b;
		}

		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream _os)
		{
			if (pIndex != 0)
			{
				_os.marshal1(248).marshal(pIndex);
			}
			return _os.marshal1(0);
		}

		/// <summary>
		/// Every header except 0 and 62 falls through to default and is skipped.
		/// </summary>
		public LanraRel.OctetsStream unmarshal(LanraRel.OctetsStream _os)
		{
			init();
			for (;;)
			{
				int _h_ = _os.unmarshalUInt1();
				int _t_ = _h_ & 3;
				switch (_h_ >> 2)
				{
					case 0:
						{
							return _os;
						}
					case 62:
						{
							this.pIndex = _os.unmarshalInt(_t_);
							break;
						}
					default:
						{
							_os.unmarshalSkipVar(_t_);
							break;
						}
				}
			}
		}
	}
	/*
	 * @para ret 0：正常 1：背包已满
	 */
	public class MapWorkBuyTimesRe : LanraRel.IBean
	{
		public const int BEAN_TYPE = 120069;

		public int pIndex;
		/// <summary>
		/// Field 1. A zero ret is not written, so a reader sees 0 only if its object already held
		/// 0.
		/// </summary>
		public int ret;

		public MapWorkBuyTimesRe(int ret)
		{
			this.ret = ret;
		}

		public MapWorkBuyTimesRe()
		{
		}

		/// <summary>
		/// Clears ret only; pIndex is kept.
		/// </summary>
		public void reset()
		{
			this.ret = 0;
		}

		public void assign(ref MapWorkBuyTimesRe b)
		{
			this.ret = b.ret;
		}

		public int Type()
		{
			return BEAN_TYPE;
		}

		public int reType()
		{
			return 0;
		}

		public int initSize()
		{
			return 64;
		}

		public int getPIndex()
		{
			return this.pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public int maxSize()
		{
			return 256;
		}

		public void init()
		{
		}

		public static MapWorkBuyTimesRe create()
		{
			MapWorkBuyTimesRe b = new MapWorkBuyTimesRe();
			return b;
		}

		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream _os)
		{
			if (ret != 0)
			{
				_os.marshal1(4).marshal(this.ret);
			}
			if (pIndex != 0)
			{
				_os.marshal1(248).marshal(pIndex);
			}
			return _os.marshal1(0);
		}

		public LanraRel.OctetsStream unmarshal(LanraRel.OctetsStream _os)
		{
			init();
			for (;;)
			{
				int _h_ = _os.unmarshalUInt1();
				int _t_ = _h_ & 3;
				switch (_h_ >> 2)
				{
					case 0:
						{
							return _os;
						}
					case 1:
						{
							ret = _os.unmarshalInt(_t_);
							break;
						}
					case 62:
						{
							this.pIndex = _os.unmarshalInt(_t_);
							break;
						}
					default:
						{
							_os.unmarshalSkipVar(_t_);
							break;
						}
				}
			}
		}
	}
	/*
	 * @para maxLayer 最深层级
	 */
	public class MapWorkLayerChanged : LanraRel.IBean
	{
		/// <summary>
		/// Same layout as the other single-int beans: maxLayer as field 1 (header 4), then pIndex
		/// and the terminator.
		/// </summary>
		public const int BEAN_TYPE = 652;

		public int pIndex;
		public int maxLayer;

		public MapWorkLayerChanged(int maxLayer)
		{
			this.maxLayer = maxLayer;
		}

		public MapWorkLayerChanged()
		{
		}

		public void reset()
		{
			this.maxLayer = 0;
		}

		public void assign(ref MapWorkLayerChanged b)
		{
			this.maxLayer = b.maxLayer;
		}

		public int Type()
		{
			return BEAN_TYPE;
		}

		public int reType()
		{
			return 0;
		}

		public int initSize()
		{
			return 64;
		}

		public int getPIndex()
		{
			return this.pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		/// <summary>
		/// Returns 65536 here, unlike the 256 that most beans in this file return.
		/// </summary>
		public int maxSize()
		{
			return 65536;
		}

		public void init()
		{
		}

		public static MapWorkLayerChanged create()
		{
			MapWorkLayerChanged b = new MapWorkLayerChanged();
			return b;
		}

		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream _os)
		{
			if (maxLayer != 0)
			{
				_os.marshal1(4).marshal(this.maxLayer);
			}
			if (pIndex != 0)
			{
				_os.marshal1(248).marshal(pIndex);
			}
			return _os.marshal1(0);
		}

		public LanraRel.OctetsStream unmarshal(LanraRel.OctetsStream _os)
		{
			init();
			for (;;)
			{
				int _h_ = _os.unmarshalUInt1();
				int _t_ = _h_ & 3;
				switch (_h_ >> 2)
				{
					case 0:
						{
							return _os;
						}
					case 1:
						{
							maxLayer = _os.unmarshalInt(_t_);
							break;
						}
					case 62:
						{
							this.pIndex = _os.unmarshalInt(_t_);
							break;
						}
					default:
						{
							_os.unmarshalSkipVar(_t_);
							break;
						}
				}
			}
		}
	}
	/*
	 * @para exp 获得经验值
	 */
	public class MapWorkLevelUp : LanraRel.IBean
	{
		public const int BEAN_TYPE = 645;

		public int pIndex;
		/// <summary>
		/// Field 1, written with header 4 when non-zero.
		/// </summary>
		public int exp;

		public MapWorkLevelUp(int exp)
		{
			this.exp = exp;
		}

		public MapWorkLevelUp()
		{
		}

		public void reset()
		{
			this.exp = 0;
		}

		public void assign(ref MapWorkLevelUp b)
		{
			this.exp = b.exp;
		}

		public int Type()
		{
			return BEAN_TYPE;
		}

		public int reType()
		{
			return 0;
		}

		public int initSize()
		{
			return 64;
		}

		public int getPIndex()
		{
			return this.pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public int maxSize()
		{
			return 256;
		}

		public void init()
		{
		}

		public static MapWorkLevelUp create()
		{
			MapWorkLevelUp b = new MapWorkLevelUp();
			return b;
		}

		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream _os)
		{
			if (exp != 0)
			{
				_os.marshal1(4).marshal(this.exp);
			}
			if (pIndex != 0)
			{
				_os.marshal1(248).marshal(pIndex);
			}
			return _os.marshal1(0);
		}

		public LanraRel.OctetsStream unmarshal(LanraRel.OctetsStream _os)
		{
			init();
			for (;;)
			{
				int _h_ = _os.unmarshalUInt1();
				int _t_ = _h_ & 3;
				switch (_h_ >> 2)
				{
					case 0:
						{
							return _os;
						}
					case 1:
						{
							exp = _os.unmarshalInt(_t_);
							break;
						}
					case 62:
						{
							this.pIndex = _os.unmarshalInt(_t_);
							break;
						}
					default:
						{
							_os.unmarshalSkipVar(_t_);
							break;
						}
				}
			}
		}
	}
	/*
	 * @para ret 原因 -1：升级达上限（提示取消升级） -2:经验不足 -3:道具数量不足
	 * @para level 道具升级一级
	 * @para exp 经验
	 * @para dailyExp 每日经验
	 */
	public class MapWorkLevelUpRe : LanraRel.IBean
	{
		/// <summary>
		/// Four int fields numbered 1 to 4 in declaration order, plus pIndex.
		/// </summary>
		public const int BEAN_TYPE = 646;

		public int pIndex;
		public int ret;
		public int level;
		public int exp;
		public int dailyExp;

		public MapWorkLevelUpRe(int ret, int level, int exp, int dailyExp)
		{
			this.ret = ret;
			this.level = level;
			this.exp = exp;
			this.dailyExp = dailyExp;
		}

		public MapWorkLevelUpRe()
		{
		}

		public void reset()
		{
			this.ret = 0;
			this.level = 0;
			this.exp = 0;
			this.dailyExp = 0;
		}

		public void assign(ref MapWorkLevelUpRe b)
		{
			this.ret = b.ret;
			this.level = b.level;
			this.exp = b.exp;
			this.dailyExp = b.dailyExp;
		}

		public int Type()
		{
			return BEAN_TYPE;
		}

		public int reType()
		{
			return 0;
		}

		public int initSize()
		{
			return 64;
		}

		public int getPIndex()
		{
			return this.pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public int maxSize()
		{
			return 256;
		}

		public void init()
		{
		}

		public static MapWorkLevelUpRe create()
		{
			MapWorkLevelUpRe b = new MapWorkLevelUpRe();
			return b;
		}

		/// <summary>
		/// Headers 4, 8, 12 and 16 are fields 1 to 4 with tag 0 (ret, level, exp, dailyExp),
		/// matching cases 1 to 4 in unmarshal.
		/// </summary>
		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream _os)
		{
			if (ret != 0)
			{
				_os.marshal1(4).marshal(this.ret);
			}
			if (level != 0)
			{
				_os.marshal1(8).marshal(this.level);
			}
			if (exp != 0)
			{
				_os.marshal1(12).marshal(this.exp);
			}
			if (dailyExp != 0)
			{
				_os.marshal1(16).marshal(this.dailyExp);
			}
			if (pIndex != 0)
			{
				_os.marshal1(248).marshal(pIndex);
			}
			return _os.marshal1(0);
		}

		public LanraRel.OctetsStream unmarshal(LanraRel.OctetsStream _os)
		{
			init();
			for (;;)
			{
				int _h_ = _os.unmarshalUInt1();
				int _t_ = _h_ & 3;
				switch (_h_ >> 2)
				{
					case 0:
						{
							return _os;
						}
					case 1:
						{
							ret = _os.unmarshalInt(_t_);
							break;
						}
					case 2:
						{
							level = _os.unmarshalInt(_t_);
							break;
						}
					case 3:
						{
							exp = _os.unmarshalInt(_t_);
							break;
						}
					case 4:
						{
							dailyExp = _os.unmarshalInt(_t_);
							break;
						}
					case 62:
						{
							this.pIndex = _os.unmarshalInt(_t_);
							break;
						}
					default:
						{
							_os.unmarshalSkipVar(_t_);
							break;
						}
				}
			}
		}
	}
	/*
	 * @para mapsPos 设置扫荡通关地图位置
	 */
	public class MapWorkSetChecked : LanraRel.IBean
	{
		public const int BEAN_TYPE = 647;

		public int pIndex;
		/// <summary>
		/// Non-null after either constructor and after init; the constructor copies the given
		/// collection into a new list.
		/// </summary>
		public System.Collections.Generic.List<int> mapsPos;

		public MapWorkSetChecked(System.Collections.Generic.ICollection<int> mapsPos)
		{
			this.mapsPos = new System.Collections.Generic.List<int>();
			if (mapsPos != null)
			{
				this.mapsPos.AddRange(mapsPos);
			}
		}

		public MapWorkSetChecked()
		{
			this.mapsPos = new System.Collections.Generic.List<int>();
		}

		public void reset()
		{
			this.mapsPos.Clear();
		}

		public void assign(ref MapWorkSetChecked b)
		{
			this.mapsPos.Clear();
			if (b.mapsPos != null)
			{
				this.mapsPos.AddRange(b.mapsPos);
			}
		}

		public int Type()
		{
			return BEAN_TYPE;
		}

		public int reType()
		{
			return 0;
		}

		public int initSize()
		{
			return 64;
		}

		public int getPIndex()
		{
			return this.pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public int maxSize()
		{
			return 256;
		}

		public void init()
		{
			this.mapsPos = new System.Collections.Generic.List<int>();
		}

		public static MapWorkSetChecked create()
		{
			MapWorkSetChecked b = new MapWorkSetChecked();
			return b;
		}

		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream _os)
		{
			if (mapsPos != null && mapsPos.Count > 0)
			{
				// 1792 is 7 << 8: the byte 7 is field 1 with tag 3, and the next byte 0 is the
				// element tag read by case 1. The count and each int follow.
				_os.marshal2(1792).marshalUInt(this.mapsPos.Count);
				for (int i0 = 0; i0 < this.mapsPos.Count; i0++)
				{
					int _v_ = this.mapsPos[i0];
					_os.marshal(_v_);
				}
			}
			if (pIndex != 0)
			{
				_os.marshal1(248).marshal(pIndex);
			}
			return _os.marshal1(0);
		}

		public LanraRel.OctetsStream unmarshal(LanraRel.OctetsStream _os)
		{
			// init gives mapsPos a new list before decoding, so a list taken from this object
			// earlier is left unchanged.
			init();
			for (;;)
			{
				int _h_ = _os.unmarshalUInt1();
				int _t_ = _h_ & 3;
				switch (_h_ >> 2)
				{
					case 0:
						{
							return _os;
						}
					case 1:
						{
							// The list is cleared before each occurrence of field 1, so if the
							// field appears twice, only the last occurrence remains.
							this.mapsPos.Clear();
							if (_t_ != 3)
							{
								_os.unmarshalSkipVar(_t_);
							}
							else
							{
								_t_ = _os.unmarshalUInt1();
								if (_t_ >> 3 != 0)
								{
									_os.unmarshalSkipVarSub(_t_);
								}
								else
								{
									_t_ &= 7;
									int _n_ = _os.unmarshalUInt();
									this.mapsPos.Capacity = _n_ < 65536 ? _n_ : 65536;
									for (; _n_ > 0; --_n_)
									{
										this.mapsPos.Add(_os.unmarshalIntKV(_t_));
									}
								}
							}
							break;
						}
					case 62:
						{
							this.pIndex = _os.unmarshalInt(_t_);
							break;
						}
					default:
						{
							_os.unmarshalSkipVar(_t_);
							break;
						}
				}
			}
		}
	}

	public class MergeMap : LanraRel.IBean
	{
		public const int BEAN_TYPE = 643;

		public int pIndex;
		public int pos1;
		public int pos2;

		/// <summary>
		/// pos1 and pos2 are sent as fields 1 and 2 (headers 4 and 8) when non-zero.
		/// </summary>
		public MergeMap(int pos1, int pos2)
		{
			this.pos1 = pos1;
			this.pos2 = pos2;
		}

		public MergeMap()
		{
		}

		public void reset()
		{
			this.pos1 = 0;
			this.pos2 = 0;
		}

		public void assign(ref MergeMap b)
		{
			this.pos1 = b.pos1;
			this.pos2 = b.pos2;
		}

		public int Type()
		{
			return BEAN_TYPE;
		}

		public int reType()
		{
			return 0;
		}

		public int initSize()
		{
			return 64;
		}

		public int getPIndex()
		{
			return this.pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public int maxSize()
		{
			return 256;
		}

		public void init()
		{
		}

		public static MergeMap create()
		{
			MergeMap b = new MergeMap();
			return b;
		}

		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream _os)
		{
			if (pos1 != 0)
			{
				_os.marshal1(4).marshal(this.pos1);
			}
			if (pos2 != 0)
			{
				_os.marshal1(8).marshal(this.pos2);
			}
			if (pIndex != 0)
			{
				_os.marshal1(248).marshal(pIndex);
			}
			return _os.marshal1(0);
		}

		public LanraRel.OctetsStream unmarshal(LanraRel.OctetsStream _os)
		{
			init();
			for (;;)
			{
				int _h_ = _os.unmarshalUInt1();
				int _t_ = _h_ & 3;
				switch (_h_ >> 2)
				{
					case 0:
						{
							return _os;
						}
					case 1:
						{
							pos1 = _os.unmarshalInt(_t_);
							break;
						}
					case 2:
						{
							pos2 = _os.unmarshalInt(_t_);
							break;
						}
					case 62:
						{
							this.pIndex = _os.unmarshalInt(_t_);
							break;
						}
					default:
						{
							_os.unmarshalSkipVar(_t_);
							break;
						}
				}
			}
		}
	}
	/*
	 * @para ret 合并地图结果 0:正常合并;-1:合并失败，合并物品不存在;-2:目标道具不符合合并条件
	 * @para isCrit 是否暴击
	 * @para mapItem 合并获得的地图
	 */
	public class MergeMapRe : LanraRel.IBean
	{
		public const int BEAN_TYPE = 644;

		public int pIndex;
		public int ret;
		public bool isCrit;
		/// <summary>
		/// Never null after the constructors or init; a null constructor argument is replaced by an
		/// empty MapItem.
		/// </summary>
		public MapItem mapItem;

		public MergeMapRe(int ret, bool isCrit, MapItem mapItem)
		{
			this.ret = ret;
			this.isCrit = isCrit;
			this.mapItem = mapItem ?? MapItem.create();
		}

		public MergeMapRe()
		{
			this.mapItem = MapItem.create();
		}

		public void reset()
		{
			this.ret = 0;
			this.isCrit = false;
			// Resets the nested item in place, so the same MapItem instance stays attached.
			this.mapItem.reset();
		}

		public void assign(ref MergeMapRe b)
		{
			this.ret = b.ret;
			this.isCrit = b.isCrit;
			// Copies into the existing nested MapItem instead of sharing b's instance; b.mapItem
			// must be non-null.
			this.mapItem.assign(ref b.mapItem);
		}

		public int Type()
		{
			return BEAN_TYPE;
		}

		public int reType()
		{
			return 0;
		}

		public int initSize()
		{
			return 64;
		}

		public int getPIndex()
		{
			return this.pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public int maxSize()
		{
			return 256;
		}

		/// <summary>
		/// Installs a fresh MapItem before decoding, so a nested item taken from this object
		/// earlier is not overwritten by the next unmarshal.
		/// </summary>
		public void init()
		{
			this.mapItem = MapItem.create();
		}

		public static MergeMapRe create()
		{
			MergeMapRe b = new MergeMapRe();
			return b;
		}

		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream _os)
		{
			if (ret != 0)
			{
				_os.marshal1(4).marshal(this.ret);
			}
			if (isCrit != false)
			{
				_os.marshal1(8).marshal1(1);
			}
			// The stream size is recorded before the header so that an empty nested item can be
			// cut off afterwards.
			int _pos_ = _os.size();
			// 14 is field 3 with tag 2, the tag that case 3 passes to unmarshalBean.
			this.mapItem.marshal(_os.marshal1(14));
			// An empty MapItem adds only the header 14 and its own zero terminator, 2 bytes. Any
			// real field makes the total at least 3, so below 3 the stream is resized back and
			// field 3 is omitted.
			if (_os.size() - _pos_ < 3)
			{
				_os.resize(_pos_);
			}
			if (pIndex != 0)
			{
				_os.marshal1(248).marshal(pIndex);
			}
			return _os.marshal1(0);
		}

		public LanraRel.OctetsStream unmarshal(LanraRel.OctetsStream _os)
		{
			init();
			for (;;)
			{
				int _h_ = _os.unmarshalUInt1();
				int _t_ = _h_ & 3;
				switch (_h_ >> 2)
				{
					case 0:
						{
							return _os;
						}
					case 1:
						{
							ret = _os.unmarshalInt(_t_);
							break;
						}
					case 2:
						{
							isCrit = _os.unmarshalInt(_t_) != 0;
							break;
						}
					case 3:
						{
							// The nested bean is decoded into the MapItem that init just created,
							// using the header's tag.
							_os.unmarshalBean(this.mapItem, _t_);
							break;
						}
					case 62:
						{
							this.pIndex = _os.unmarshalInt(_t_);
							break;
						}
					default:
						{
							_os.unmarshalSkipVar(_t_);
							break;
						}
				}
			}
		}
	}
	/*
	 * @para blankId 商品格子的id
	 * @para isFree 是否免费刷新 (0 不免费 1免费)
	 * @para buyNum 购买数量
	 */
	public class MysteryShopBuyItem : LanraRel.IBean
	{
		public const int BEAN_TYPE = 220;

		public int pIndex;
		public int blankId;
		public int isFree;
		public int buyNum;

		/// <summary>
		/// isFree is an int, not a bool, and is sent as field 2 like any other int.
		/// </summary>
		public MysteryShopBuyItem(int blankId, int isFree, int buyNum)
		{
			this.blankId = blankId;
			this.isFree = isFree;
			this.buyNum = buyNum;
		}

		public MysteryShopBuyItem()
		{
		}

		public void reset()
		{
			this.blankId = 0;
			this.isFree = 0;
			this.buyNum = 0;
		}

		public void assign(ref MysteryShopBuyItem b)
		{
			this.blankId = b.blankId;
			this.isFree = b.isFree;
			this.buyNum = b.buyNum;
		}

		public int Type()
		{
			return BEAN_TYPE;
		}

		public int reType()
		{
			return 0;
		}

		public int initSize()
		{
			return 64;
		}

		public int getPIndex()
		{
			return this.pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public int maxSize()
		{
			return 256;
		}

		public void init()
		{
		}

		public static MysteryShopBuyItem create()
		{
			MysteryShopBuyItem b = new MysteryShopBuyItem();
			return b;
		}

		/// <summary>
		/// Headers 4, 8 and 12 are fields 1 to 3 (blankId, isFree, buyNum), each written only when
		/// non-zero.
		/// </summary>
		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream _os)
		{
			if (blankId != 0)
			{
				_os.marshal1(4).marshal(this.blankId);
			}
			if (isFree != 0)
			{
				_os.marshal1(8).marshal(this.isFree);
			}
			if (buyNum != 0)
			{
				_os.marshal1(12).marshal(this.buyNum);
			}
			if (pIndex != 0)
			{
				_os.marshal1(248).marshal(pIndex);
			}
			return _os.marshal1(0);
		}

		public LanraRel.OctetsStream unmarshal(LanraRel.OctetsStream _os)
		{
			init();
			for (;;)
			{
				int _h_ = _os.unmarshalUInt1();
				int _t_ = _h_ & 3;
				switch (_h_ >> 2)
				{
					case 0:
						{
							return _os;
						}
					case 1:
						{
							blankId = _os.unmarshalInt(_t_);
							break;
						}
					case 2:
						{
							isFree = _os.unmarshalInt(_t_);
							break;
						}
					case 3:
						{
							buyNum = _os.unmarshalInt(_t_);
							break;
						}
					case 62:
						{
							this.pIndex = _os.unmarshalInt(_t_);
							break;
						}
					default:
						{
							_os.unmarshalSkipVar(_t_);
							break;
						}
				}
			}
		}
	}
	/*
	 * @para ret 购买结果 0：正常 -1：金币不足 -2：钻石不足 -3：该格子是空的
	 * @para blankId 新商品格子的id
	 * @para newItem 返回一个新商品
	 * @para returnDiamondCount 当前刷新后的返还货币总数
	 * @para isReturnDiamond 是否返还货币 (0 不返还 1返还)
	 * @para itemInstance 购买后生成的物品实例
	 * @para buyNum 购买数量
	 * @para returnDiamondNum 本次购买返还的货币数量
	 */
	public class MysteryShopBuyItemRe : LanraRel.IBean
	{
		public const int BEAN_TYPE = 230;

		public int pIndex;
		public int ret;
		public int blankId;
		public MysteryShopItem newItem;
		public int returnDiamondCount;
		public int isReturnDiamond;
		/// <summary>
		/// Non-null after both constructors and init; the constructor and assign copy elements into
		/// this object's own list.
		/// </summary>
		public System.Collections.Generic.List<BagItem> itemInstance;
		public int buyNum;
		public int returnDiamondNum;

		public MysteryShopBuyItemRe(int ret, int blankId, MysteryShopItem newItem, int returnDiamondCount, int isReturnDiamond, System.Collections.Generic.ICollection<BagItem> itemInstance, int buyNum, int returnDiamondNum)
		{
			this.ret = ret;
			this.blankId = blankId;
			// A null newItem is replaced by a fresh empty MysteryShopItem.
			this.newItem = newItem ?? MysteryShopItem.create();
			this.returnDiamondCount = returnDiamondCount;
			this.isReturnDiamond = isReturnDiamond;
			this.itemInstance = new System.Collections.Generic.List<BagItem>();
			if (itemInstance != null)
			{
				this.itemInstance.AddRange(itemInstance);
			}
			this.buyNum = buyNum;
			this.returnDiamondNum = returnDiamondNum;
		}

		public MysteryShopBuyItemRe()
		{
			this.newItem = MysteryShopItem.create();
			this.itemInstance = new System.Collections.Generic.List<BagItem>();
		}

		public void reset()
		{
			this.ret = 0;
			this.blankId = 0;
			// newItem is reset in place rather than replaced.
			this.newItem.reset();
			this.returnDiamondCount = 0;
			this.isReturnDiamond = 0;
			this.itemInstance.Clear();
			this.buyNum = 0;
			this.returnDiamondNum = 0;
		}

		public void assign(ref MysteryShopBuyItemRe b)
		{
			this.ret = b.ret;
			this.blankId = b.blankId;
			// b.newItem must be non-null, since its fields are copied into this object's existing
			// newItem.
			this.newItem.assign(ref b.newItem);
			this.returnDiamondCount = b.returnDiamondCount;
			this.isReturnDiamond = b.isReturnDiamond;
			this.itemInstance.Clear();
			if (b.itemInstance != null)
			{
				this.itemInstance.AddRange(b.itemInstance);
			}
			this.buyNum = b.buyNum;
			this.returnDiamondNum = b.returnDiamondNum;
		}

		public int Type()
		{
			return BEAN_TYPE;
		}

		public int reType()
		{
			return 0;
		}

		public int initSize()
		{
			return 64;
		}

		public int getPIndex()
		{
			return this.pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public int maxSize()
		{
			return 256;
		}

		public void init()
		{
			// Both newItem and itemInstance are replaced with new instances before decoding, so
			// objects taken from this bean earlier keep their contents.
			this.newItem = MysteryShopItem.create();
			this.itemInstance = new System.Collections.Generic.List<BagItem>();
		}

		public static MysteryShopBuyItemRe create()
		{
			MysteryShopBuyItemRe b = new MysteryShopBuyItemRe();
			return b;
		}

		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream _os)
		{
			if (ret != 0)
			{
				_os.marshal1(4).marshal(this.ret);
			}
			if (blankId != 0)
			{
				_os.marshal1(8).marshal(this.blankId);
			}
			// Same trimming as in MergeMapRe. 18 is field 4 with tag 2; if the nested
			// MysteryShopItem adds under 3 bytes (header plus terminator only), the stream is
			// resized back and field 4 is omitted.
			int _pos_ = _os.size();
			this.newItem.marshal(_os.marshal1(18));
			if (_os.size() - _pos_ < 3)
			{
				_os.resize(_pos_);
			}
			if (returnDiamondCount != 0)
			{
				_os.marshal1(20).marshal(this.returnDiamondCount);
			}
			if (isReturnDiamond != 0)
			{
				_os.marshal1(24).marshal(this.isReturnDiamond);
			}
			if (itemInstance != null && itemInstance.Count > 0)
			{
				// 7938 is (31 << 8) + 2. The byte 31 is field 7 with tag 3, and the next byte 2 is
				// the element tag that case 7 passes to unmarshalBeanKV. The count and each
				// BagItem follow.
				_os.marshal2(7938).marshalUInt(this.itemInstance.Count);
				for (int i0 = 0; i0 < this.itemInstance.Count; i0++)
				{
					BagItem _v_ = this.itemInstance[i0];
					_os.marshal(_v_);
				}
			}
			if (buyNum != 0)
			{
				_os.marshal1(32).marshal(this.buyNum);
			}
			if (returnDiamondNum != 0)
			{
				_os.marshal1(36).marshal(this.returnDiamondNum);
			}
			if (pIndex != 0)
			{
				_os.marshal1(248).marshal(pIndex);
			}
			return _os.marshal1(0);
		}

		public LanraRel.OctetsStream unmarshal(LanraRel.OctetsStream _os)
		{
			init();
			for (;;)
			{
				int _h_ = _os.unmarshalUInt1();
				int _t_ = _h_ & 3;
				switch (_h_ >> 2)
				{
					case 0:
						{
							return _os;
						}
					case 1:
						{
							ret = _os.unmarshalInt(_t_);
							break;
						}
					case 2:
						{
							blankId = _os.unmarshalInt(_t_);
							break;
						}
					// This bean has no field 3, so a header for field 3 goes to default and is
					// skipped.
					case 4:
						{
							_os.unmarshalBean(this.newItem, _t_);
							break;
						}
					case 5:
						{
							returnDiamondCount = _os.unmarshalInt(_t_);
							break;
						}
					case 6:
						{
							isReturnDiamond = _os.unmarshalInt(_t_);
							break;
						}
					case 7:
						{
							this.itemInstance.Clear();
							if (_t_ != 3)
							{
								_os.unmarshalSkipVar(_t_);
							}
							else
							{
								_t_ = _os.unmarshalUInt1();
								if (_t_ >> 3 != 0)
								{
									_os.unmarshalSkipVarSub(_t_);
								}
								else
								{
									_t_ &= 7;
									int _n_ = _os.unmarshalUInt();
									// The same 65536 cap on preallocation as for the int lists;
									// all _n_ elements are still read.
									this.itemInstance.Capacity = _n_ < 65536 ? _n_ : 65536;
									for (; _n_ > 0; --_n_)
									{
										// Each element is decoded into a new BagItem from
										// BagItem.create(), so no element instance is reused
										// between entries.
										this.itemInstance.Add(_os.unmarshalBeanKV(BagItem.create(), _t_));
									}
								}
							}
							break;
						}
					case 8:
						{
							// Fields 8 and 9 (headers 32 and 36) follow the list in both marshal
							// and unmarshal.
							buyNum = _os.unmarshalInt(_t_);
							break;
						}
					case 9:
						{
							returnDiamondNum = _os.unmarshalInt(_t_);
							break;
						}
					case 62:
						{
							this.pIndex = _os.unmarshalInt(_t_);
							break;
						}
					default:
						{
							_os.unmarshalSkipVar(_t_);
							break;
						}
				}
			}
		}
	}
	/*
	 * @para priceType 出售价格
	 * @para priceValue 出售价格
	 */
	public class MysteryShopItem : LanraRel.IBean
	{
		/// <summary>
		/// Used nested inside MysteryShopBuyItemRe, which omits it from the stream when both price
		/// fields and pIndex are zero.
		/// </summary>
		public const int BEAN_TYPE = 2147287185;

		public int pIndex;
		public int priceType;
		public int priceValue;

		public MysteryShopItem(int priceType, int priceValue)
		{
			this.priceType = priceType;
			this.priceValue = priceValue;
		}

		public MysteryShopItem()
		{
		}

		public void reset()
		{
			this.priceType = 0;
			this.priceValue = 0;
		}

		public void assign(ref MysteryShopItem b)
		{
			this.priceType = b.priceType;
			this.priceValue = b.priceValue;
		}

		public int Type()
		{
			return BEAN_TYPE;
		}

		public int reType()
		{
			return 0;
		}

		/// <summary>
		/// Returns 54, where the other beans in this file return 64.
		/// </summary>
		public int initSize()
		{
			return 54;
		}

		public int getPIndex()
		{
			return this.pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public int maxSize()
		{
			return 256;
		}

		public void init()
		{
		}

		public static MysteryShopItem create()
		{
			MysteryShopItem b = new MysteryShopItem();
			return b;
		}

		/// <summary>
		/// priceType and priceValue are fields 1 and 2 (headers 4 and 8).
		/// </summary>
		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream _os)
		{
			if (priceType != 0)
			{
				_os.marshal1(4).marshal(this.priceType);
			}
			if (priceValue != 0)
			{
				_os.marshal1(8).marshal(this.priceValue);
			}
			if (pIndex != 0)
			{
				_os.marshal1(248).marshal(pIndex);
			}
			return _os.marshal1(0);
		}

		public LanraRel.OctetsStream unmarshal(LanraRel.OctetsStream _os)
		{
			init();
			for (;;)
			{
				int _h_ = _os.unmarshalUInt1();
				int _t_ = _h_ & 3;
				switch (_h_ >> 2)
				{
					case 0:
						{
							return _os;
						}
					case 1:
						{
							priceType = _os.unmarshalInt(_t_);
							break;
						}
					case 2:
						{
							priceValue = _os.unmarshalInt(_t_);
							break;
						}
					case 62:
						{
							this.pIndex = _os.unmarshalInt(_t_);
							break;
						}
					default:
						{
							_os.unmarshalSkipVar(_t_);
							break;
						}
				}
			}
		}
	}
	/*
	 * @para timeMS 时长
	 * @para content 公告文字
	 */
	public class NoticeTest : LanraRel.IBean
	{
		public const int BEAN_TYPE = 753;

		public int pIndex;
		/// <summary>
		/// A float field, the only one in this file, read and written through the float overloads.
		/// </summary>
		public float timeMS;
		public string content;

		public NoticeTest(float timeMS, string content)
		{
			this.timeMS = timeMS;
			// A null content is stored as an empty string. Because of this, every constructor,
			// reset, assign and init leaves content non-null, which marshal relies on when it
			// reads Length.
			this.content = ((content == null) ? ("") : (content));
		}

		public NoticeTest()
		{
			this.content = "";
		}

		public void reset()
		{
			this.timeMS = 0f;
			this.content = "";
		}

		public void assign(ref NoticeTest b)
		{
			this.timeMS = b.timeMS;
			this.content = ((b.content == null) ? ("") : (b.content));
		}

		public int Type()
		{
			return BEAN_TYPE;
		}

		public int reType()
		{
			return 0;
		}

		public int initSize()
		{
			return 64;
		}

		public int getPIndex()
		{
			return this.pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public int maxSize()
		{
			return 65536;
		}

		public void init()
		{
			this.content = "";
		}

		public static NoticeTest create()
		{
			NoticeTest b = new NoticeTest();
			return b;
		}

		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream _os)
		{
			if (timeMS != 0f)
			{
				// The first byte of 1800 (7 << 8, plus 8) is 7, which is field 1 with tag 3.
				// unmarshalFloat receives tag 3 and reads the rest of the value.
				_os.marshal2(1800).marshal(this.timeMS);
			}
			if (content.Length > 0)
			{
				// 9 is field 2 with tag 1. An empty string is not written, so the reader keeps the
				// empty string that init set.
				_os.marshal1(9).marshal(this.content);
			}
			if (pIndex != 0)
			{
				_os.marshal1(248).marshal(pIndex);
			}
			return _os.marshal1(0);
		}

		public LanraRel.OctetsStream unmarshal(LanraRel.OctetsStream _os)
		{
			init();
			for (;;)
			{
				int _h_ = _os.unmarshalUInt1();
				int _t_ = _h_ & 3;
				switch (_h_ >> 2)
				{
					case 0:
						{
							return _os;
						}
					case 1:
						{
							timeMS = _os.unmarshalFloat(_t_);
							break;
						}
					case 2:
						{
							// The string reader receives the header's tag, which is 1 when written
							// by this marshal.
							content = _os.unmarshalString(_t_);
							break;
						}
					case 62:
						{
							this.pIndex = _os.unmarshalInt(_t_);
							break;
						}
					default:
						{
							_os.unmarshalSkipVar(_t_);
							break;
						}
				}
			}
		}
	}
}
