/*
 * Defines message objects for festival exchange and recharge data and for a fight-page summary,
 * each able to write itself to an OctetsStream and rebuild itself from one. Every class follows
 * one pattern: marshal writes each non-default field as a header byte, holding a field number and
 * a two-bit wire kind, then the field's value, and ends with a zero byte. unmarshal calls init
 * first, then reads headers in a loop until that zero byte. Field 62 carries pIndex in every
 * class, and unknown field numbers are skipped, so readers tolerate fields they do not know. Lists
 * of nested objects decode each element from a fresh instance made by that element type's create.
 */
using System;
using System.Collections.Generic;
namespace LanraRel.Bean {
/// <summary>
/// Carries two independent int lists as fields 1 and 2; neither marshal nor unmarshal checks that
/// their lengths match.
/// </summary>
public class FestivalGetExchangeNumRe : IBean {
  public const int BEAN_TYPE = 121602;
  public int pIndex;
  public List<int> cfgIds;
  public List<int> nums;

  /// <summary>
  /// Copies the given collections into new lists, so later changes to the arguments do not reach
  /// this object; a null argument leaves the matching list empty.
  /// </summary>
  public FestivalGetExchangeNumRe(ICollection<int> cfgIds, ICollection<int> nums) {
    this.cfgIds = new List<int>();
    if (null != cfgIds) this.cfgIds.AddRange(cfgIds);
    this.nums = new List<int>();
    if (null != nums) this.nums.AddRange(nums);
  }

  public FestivalGetExchangeNumRe() {
    cfgIds = new List<int>();
    nums = new List<int>();
  }

  public void reset() {
    cfgIds.Clear();
    nums.Clear();
  }

  /// <summary>
  /// Replaces both lists with copies of b's contents; pIndex is not copied and keeps its current
  /// value.
  /// </summary>
  public void assign(ref FestivalGetExchangeNumRe b) {
    cfgIds.Clear();
    if (null != b.cfgIds) this.cfgIds.AddRange(b.cfgIds);
    nums.Clear();
    if (null != b.nums) this.nums.AddRange(b.nums);
  }

  public int Type() {
    return BEAN_TYPE;
  }

  public int reType() {
    return 0;
  }

  public int initSize() { return 64;  }

  public int getPIndex() { return pIndex; }

  public void setPIndex(int pIndex) { this.pIndex = pIndex; }

  /// <summary>
  /// 10 &lt;&lt; 10 is 10240.
  /// </summary>
  public int maxSize() { return (10 << 10); }

  public void init() {
    cfgIds = new List<int>();
    nums = new List<int>();
  }

  public static FestivalGetExchangeNumRe create() {
    FestivalGetExchangeNumRe b = new FestivalGetExchangeNumRe();
    return b;
  }

  /// <summary>
  /// Empty lists and a zero pIndex are left out entirely; because the reader's init supplies empty
  /// lists, an empty list and an absent one decode the same way.
  /// </summary>
  public OctetsStream marshal(OctetsStream s) {
    if (null != cfgIds && cfgIds.Count > 0) {
      // ((1<<2)|3)<<8 is 7<<8, or 0x0700. The high byte 7 marks field 1 with wire kind 3, a
      // collection, and the low byte 0 gives the element kind, which unmarshal reads back as a
      // second one-byte value. The count and then each element follow.
      s.marshal2(((1<<2)|3)<<8);
      int aux_size = cfgIds.Count;
      s.marshalUInt(aux_size);
      for (int i = 0; i < aux_size; ++i) {
        s.marshal(cfgIds[i]);
      }
    }
    if (null != nums && nums.Count > 0) {
      s.marshal2(((2<<2)|3)<<8);
      int aux_size = nums.Count;
      s.marshalUInt(aux_size);
      for (int i = 0; i < aux_size; ++i) {
        s.marshal(nums[i]);
      }
    }
    if (pIndex != 0) {
      s.marshal1(62<<2);
      s.marshal(pIndex);
    }
    // The zero byte ends the field sequence; unmarshal stops when it reads header 0.
    return s.marshal1(0);
  }

  public OctetsStream unmarshal(OctetsStream s) {
    // init installs new lists before reading, so list fields absent from the stream come out empty
    // rather than keeping earlier contents; pIndex is not touched and keeps its prior value if
    // field 62 is absent.
    init();
    while (true) {
      // The low two bits are the wire kind and the rest is the field number; for example, header
      // 0x07 splits into field 1, kind 3.
      int type = s.unmarshalUInt1();
      int tag2 = type&3;
      switch (type>>2) {
      case 0:
        { return s; }
      case 1:
        {
          cfgIds.Clear();
          // A field 1 sent with any kind other than a collection is skipped whole, and cfgIds
          // stays empty because it was cleared just above.
          if (tag2 != 3) {
            s.unmarshalSkipVar(tag2);
            break;
          }
          // The second byte holds the element kind in its low three bits; any higher bit set means
          // a form this list does not read, so the whole value is skipped through
          // unmarshalSkipVarSub.
          tag2 = s.unmarshalUInt1();
          if ((tag2>>3) != 0) {
            s.unmarshalSkipVarSub(tag2);
            break;
          }
          tag2 = tag2&7;
          int aux_size = s.unmarshalUInt();
          // Capacity is capped at 65536 so a large declared count does not reserve that much
          // memory up front; for a count of 100000 the list starts at 65536 and grows as Add runs.
          cfgIds.Capacity = Math.Min(aux_size, 65536);
          for(; aux_size > 0; --aux_size) {
            cfgIds.Add(s.unmarshalIntKV(tag2));
          }
        break; }
      case 2:
        {
          nums.Clear();
          // Same layout as field 1: clear first, then skip on a wrong kind or element form, else
          // read the count and the ints.
          if (tag2 != 3) {
            s.unmarshalSkipVar(tag2);
            break;
          }
          tag2 = s.unmarshalUInt1();
          if ((tag2>>3) != 0) {
            s.unmarshalSkipVarSub(tag2);
            break;
          }
          tag2 = tag2&7;
          int aux_size = s.unmarshalUInt();
          nums.Capacity = Math.Min(aux_size, 65536);
          for(; aux_size > 0; --aux_size) {
            nums.Add(s.unmarshalIntKV(tag2));
          }
        break; }
      case 62:
        {
          pIndex = s.unmarshalInt(tag2);
          break; }
      // Unknown field numbers are skipped according to their wire kind, so a stream with extra
      // fields still decodes.
      default:
        s.unmarshalSkipVar(tag2);
        break;
      }
    }
  }
}
}
namespace LanraRel.Bean {
/// <summary>
/// Holds a single cfgIds list in field 1, written and read exactly like the list fields of the
/// reply classes.
/// </summary>
public class FestivalGetRechargeInfo : IBean {
  public const int BEAN_TYPE = 121609;
  public int pIndex;
  public List<int> cfgIds;

  public FestivalGetRechargeInfo(ICollection<int> cfgIds) {
    this.cfgIds = new List<int>();
    if (null != cfgIds) this.cfgIds.AddRange(cfgIds);
  }

  public FestivalGetRechargeInfo() {
    cfgIds = new List<int>();
  }

  public void reset() {
    cfgIds.Clear();
  }

  public void assign(ref FestivalGetRechargeInfo b) {
    cfgIds.Clear();
    if (null != b.cfgIds) this.cfgIds.AddRange(b.cfgIds);
  }

  public int Type() {
    return BEAN_TYPE;
  }

  public int reType() {
    return 0;
  }

  public int initSize() { return 64;  }

  public int getPIndex() { return pIndex; }

  public void setPIndex(int pIndex) { this.pIndex = pIndex; }

  public int maxSize() { return (10 << 10); }

  /// <summary>
  /// Unlike reset, which clears the existing list, init replaces it, so a list reference taken
  /// earlier is not emptied by a later unmarshal.
  /// </summary>
  public void init() {
    cfgIds = new List<int>();
  }

  public static FestivalGetRechargeInfo create() {
    FestivalGetRechargeInfo b = new FestivalGetRechargeInfo();
    return b;
  }

  public OctetsStream marshal(OctetsStream s) {
    if (null != cfgIds && cfgIds.Count > 0) {
      s.marshal2(((1<<2)|3)<<8);
      int aux_size = cfgIds.Count;
      s.marshalUInt(aux_size);
      for (int i = 0; i < aux_size; ++i) {
        s.marshal(cfgIds[i]);
      }
    }
    if (pIndex != 0) {
      s.marshal1(62<<2);
      s.marshal(pIndex);
    }
    return s.marshal1(0);
  }

  public OctetsStream unmarshal(OctetsStream s) {
    init();
    while (true) {
      int type = s.unmarshalUInt1();
      int tag2 = type&3;
      switch (type>>2) {
      case 0:
        { return s; }
      case 1:
        {
          cfgIds.Clear();
          if (tag2 != 3) {
            s.unmarshalSkipVar(tag2);
            break;
          }
          tag2 = s.unmarshalUInt1();
          if ((tag2>>3) != 0) {
            s.unmarshalSkipVarSub(tag2);
            break;
          }
          tag2 = tag2&7;
          int aux_size = s.unmarshalUInt();
          cfgIds.Capacity = Math.Min(aux_size, 65536);
          for(; aux_size > 0; --aux_size) {
            cfgIds.Add(s.unmarshalIntKV(tag2));
          }
        break; }
      case 62:
        {
          pIndex = s.unmarshalInt(tag2);
          break; }
      default:
        s.unmarshalSkipVar(tag2);
        break;
      }
    }
  }
}
}
namespace LanraRel.Bean {
/// <summary>
/// Holds cfgIds in field 1 and a list of FestivalRechargeInfo objects in field 2.
/// </summary>
public class FestivalGetRechargeInfoRe : IBean {
  public const int BEAN_TYPE = 121610;
  public int pIndex;
  public List<int> cfgIds;
  public List<FestivalRechargeInfo> infos;

  public FestivalGetRechargeInfoRe(ICollection<int> cfgIds, ICollection<FestivalRechargeInfo> infos) {
    this.cfgIds = new List<int>();
    if (null != cfgIds) this.cfgIds.AddRange(cfgIds);
    this.infos = new List<FestivalRechargeInfo>();
    if (null != infos) this.infos.AddRange(infos);
  }

  public FestivalGetRechargeInfoRe() {
    cfgIds = new List<int>();
    infos = new List<FestivalRechargeInfo>();
  }

  public void reset() {
    cfgIds.Clear();
    infos.Clear();
  }

  /// <summary>
  /// AddRange copies references, so after assign both objects share the same FestivalRechargeInfo
  /// instances, and a change to one element through either object shows in both.
  /// </summary>
  public void assign(ref FestivalGetRechargeInfoRe b) {
    cfgIds.Clear();
    if (null != b.cfgIds) this.cfgIds.AddRange(b.cfgIds);
    infos.Clear();
    if (null != b.infos) this.infos.AddRange(b.infos);
  }

  public int Type() {
    return BEAN_TYPE;
  }

  public int reType() {
    return 0;
  }

  public int initSize() { return 64;  }

  public int getPIndex() { return pIndex; }

  public void setPIndex(int pIndex) { this.pIndex = pIndex; }

  public int maxSize() { return (10 << 10); }

  public void init() {
    cfgIds = new List<int>();
    infos = new List<FestivalRechargeInfo>();
  }

  public static FestivalGetRechargeInfoRe create() {
    FestivalGetRechargeInfoRe b = new FestivalGetRechargeInfoRe();
    return b;
  }

  public OctetsStream marshal(OctetsStream s) {
    if (null != cfgIds && cfgIds.Count > 0) {
      s.marshal2(((1<<2)|3)<<8);
      int aux_size = cfgIds.Count;
      s.marshalUInt(aux_size);
      for (int i = 0; i < aux_size; ++i) {
        s.marshal(cfgIds[i]);
      }
    }
    if (null != infos && infos.Count > 0) {
      // (((2<<2)|3)<<8)|2 is 0x0B02: field 2, collection kind, with the low byte 2 marking the
      // elements as nested objects, each written by its own marshal.
      s.marshal2((((2<<2)|3)<<8)|2);
      int aux_size = infos.Count;
      s.marshalUInt(aux_size);
      for (int i = 0; i < aux_size; ++i) {
        s.marshal(infos[i]);
      }
    }
    if (pIndex != 0) {
      s.marshal1(62<<2);
      s.marshal(pIndex);
    }
    return s.marshal1(0);
  }

  public OctetsStream unmarshal(OctetsStream s) {
    init();
    while (true) {
      int type = s.unmarshalUInt1();
      int tag2 = type&3;
      switch (type>>2) {
      case 0:
        { return s; }
      case 1:
        {
          cfgIds.Clear();
          if (tag2 != 3) {
            s.unmarshalSkipVar(tag2);
            break;
          }
          tag2 = s.unmarshalUInt1();
          if ((tag2>>3) != 0) {
            s.unmarshalSkipVarSub(tag2);
            break;
          }
          tag2 = tag2&7;
          int aux_size = s.unmarshalUInt();
          cfgIds.Capacity = Math.Min(aux_size, 65536);
          for(; aux_size > 0; --aux_size) {
            cfgIds.Add(s.unmarshalIntKV(tag2));
          }
        break; }
      case 2:
        {
          infos.Clear();
          if (tag2 != 3) {
            s.unmarshalSkipVar(tag2);
            break;
          }
          tag2 = s.unmarshalUInt1();
          if ((tag2>>3) != 0) {
            s.unmarshalSkipVarSub(tag2);
            break;
          }
          tag2 = tag2&7;
          int aux_size = s.unmarshalUInt();
          // The same 65536 cap on pre-allocation applies to the nested-object list.
          infos.Capacity = Math.Min(aux_size, 65536);
          for(; aux_size > 0; --aux_size) {
            // Each element starts as a fresh FestivalRechargeInfo from create and is filled from
            // the stream according to the element kind in tag2.
            infos.Add(s.unmarshalBeanKV(FestivalRechargeInfo.create(), tag2));
          }
        break; }
      case 62:
        {
          pIndex = s.unmarshalInt(tag2);
          break; }
      default:
        s.unmarshalSkipVar(tag2);
        break;
      }
    }
  }
}
}
namespace LanraRel.Bean {
/** <desc>请求领取积累充值奖励</desc> */
public class FestivalRechargeGetAward : IBean {
  /// <summary>
  /// Holds a single cfgId in field 1 with no lists.
  /// </summary>
  public const int BEAN_TYPE = 121612;
  public int pIndex;
  public int cfgId; // 配置文件编号

  public FestivalRechargeGetAward(int cfgId) {
    this.cfgId = cfgId;
  }

  public FestivalRechargeGetAward() {
  }

  public void reset() {
    cfgId = 0;
  }

  public void assign(ref FestivalRechargeGetAward b) {
    cfgId = b.cfgId;
  }

  public int Type() {
    return BEAN_TYPE;
  }

  public int reType() {
    return 0;
  }

  public int initSize() { return 64;  }

  public int getPIndex() { return pIndex; }

  public void setPIndex(int pIndex) { this.pIndex = pIndex; }

  public int maxSize() { return 256; }

  /// <summary>
  /// init is empty because there are no lists, so unmarshal leaves cfgId and pIndex at their
  /// previous values when the stream omits them; decode into a fresh instance from create when that
  /// matters.
  /// </summary>
  public void init() {
  }

  public static FestivalRechargeGetAward create() {
    FestivalRechargeGetAward b = new FestivalRechargeGetAward();
    return b;
  }

  public OctetsStream marshal(OctetsStream s) {
    if (cfgId != 0) {
      // 1<<2 is header 4: field 1, wire kind 0, followed by the int itself; a zero cfgId is not
      // written at all.
      s.marshal1(1<<2);
      s.marshal(cfgId);
    }
    if (pIndex != 0) {
      s.marshal1(62<<2);
      s.marshal(pIndex);
    }
    return s.marshal1(0);
  }

  public OctetsStream unmarshal(OctetsStream s) {
    init();
    while (true) {
      int type = s.unmarshalUInt1();
      int tag2 = type&3;
      switch (type>>2) {
      case 0:
        { return s; }
      case 1:
        {
          // tag2 is passed so the read follows the wire kind written in the header.
          cfgId = s.unmarshalInt(tag2);
          break; }
      case 62:
        {
          pIndex = s.unmarshalInt(tag2);
          break; }
      default:
        s.unmarshalSkipVar(tag2);
        break;
      }
    }
  }
}
}
namespace LanraRel.Bean {
/// <summary>
/// Carries ret, cfgId and a list of Award objects in fields 1 to 3.
/// </summary>
public class FestivalRechargeGetAwardRe : IBean {
  public const int BEAN_TYPE = 121613;
  public int pIndex;
  public int ret;
  public int cfgId;
  public List<Award> award;

  public FestivalRechargeGetAwardRe(int ret, int cfgId, ICollection<Award> award) {
    this.ret = ret;
    this.cfgId = cfgId;
    this.award = new List<Award>();
    if (null != award) this.award.AddRange(award);
  }

  public FestivalRechargeGetAwardRe() {
    award = new List<Award>();
  }

  /// <summary>
  /// Zeroes ret and cfgId and empties award, but leaves pIndex unchanged.
  /// </summary>
  public void reset() {
    ret = 0;
    cfgId = 0;
    award.Clear();
  }

  public void assign(ref FestivalRechargeGetAwardRe b) {
    ret = b.ret;
    cfgId = b.cfgId;
    award.Clear();
    if (null != b.award) this.award.AddRange(b.award);
  }

  public int Type() {
    return BEAN_TYPE;
  }

  public int reType() {
    return 0;
  }

  public int initSize() { return 64;  }

  public int getPIndex() { return pIndex; }

  public void setPIndex(int pIndex) { this.pIndex = pIndex; }

  public int maxSize() { return 256; }

  /// <summary>
  /// Only award is recreated here; ret and cfgId keep their previous values unless the stream
  /// carries fields 1 and 2. Because zero values are never written, decoding into a reused instance
  /// can leave the old numbers in place.
  /// </summary>
  public void init() {
    award = new List<Award>();
  }

  public static FestivalRechargeGetAwardRe create() {
    FestivalRechargeGetAwardRe b = new FestivalRechargeGetAwardRe();
    return b;
  }

  public OctetsStream marshal(OctetsStream s) {
    if (ret != 0) {
      s.marshal1(1<<2);
      s.marshal(ret);
    }
    if (cfgId != 0) {
      s.marshal1(2<<2);
      s.marshal(cfgId);
    }
    if (null != award && award.Count > 0) {
      // ((3<<2)|3) is 15, so the two header bytes are 0x0F and 0x02: field 3, collection kind,
      // with nested-object elements.
      s.marshal2((((3<<2)|3)<<8)|2);
      int aux_size = award.Count;
      s.marshalUInt(aux_size);
      for (int i = 0; i < aux_size; ++i) {
        s.marshal(award[i]);
      }
    }
    if (pIndex != 0) {
      s.marshal1(62<<2);
      s.marshal(pIndex);
    }
    return s.marshal1(0);
  }

  public OctetsStream unmarshal(OctetsStream s) {
    init();
    while (true) {
      int type = s.unmarshalUInt1();
      int tag2 = type&3;
      switch (type>>2) {
      case 0:
        { return s; }
      case 1:
        {
          ret = s.unmarshalInt(tag2);
          break; }
      case 2:
        {
          cfgId = s.unmarshalInt(tag2);
          break; }
      case 3:
        {
          // The list is cleared before the kind check, so a malformed field 3 leaves award empty
          // rather than partly filled.
          award.Clear();
          if (tag2 != 3) {
            s.unmarshalSkipVar(tag2);
            break;
          }
          tag2 = s.unmarshalUInt1();
          if ((tag2>>3) != 0) {
            s.unmarshalSkipVarSub(tag2);
            break;
          }
          tag2 = tag2&7;
          int aux_size = s.unmarshalUInt();
          award.Capacity = Math.Min(aux_size, 65536);
          for(; aux_size > 0; --aux_size) {
            // Each Award element is built from create and filled according to tag2.
            award.Add(s.unmarshalBeanKV(Award.create(), tag2));
          }
        break; }
      case 62:
        {
          pIndex = s.unmarshalInt(tag2);
          break; }
      default:
        s.unmarshalSkipVar(tag2);
        break;
      }
    }
  }
}
}
namespace LanraRel.Bean {
/// <summary>
/// Holds state and num as fields 1 and 2; instances appear as the elements of
/// FestivalGetRechargeInfoRe.infos.
/// </summary>
public class FestivalRechargeInfo : IBean {
  public const int BEAN_TYPE = 121611;
  public int pIndex;
  public int state;
  public int num;

  public FestivalRechargeInfo(int state, int num) {
    this.state = state;
    this.num = num;
  }

  public FestivalRechargeInfo() {
  }

  public void reset() {
    state = 0;
    num = 0;
  }

  public void assign(ref FestivalRechargeInfo b) {
    state = b.state;
    num = b.num;
  }

  public int Type() {
    return BEAN_TYPE;
  }

  public int reType() {
    return 0;
  }

  public int initSize() { return 64;  }

  public int getPIndex() { return pIndex; }

  public void setPIndex(int pIndex) { this.pIndex = pIndex; }

  public int maxSize() { return 256; }

  public void init() {
  }

  /// <summary>
  /// FestivalGetRechargeInfoRe.unmarshal calls this to make each list element before filling it.
  /// </summary>
  public static FestivalRechargeInfo create() {
    FestivalRechargeInfo b = new FestivalRechargeInfo();
    return b;
  }

  public OctetsStream marshal(OctetsStream s) {
    if (state != 0) {
      s.marshal1(1<<2);
      s.marshal(state);
    }
    if (num != 0) {
      s.marshal1(2<<2);
      s.marshal(num);
    }
    if (pIndex != 0) {
      s.marshal1(62<<2);
      s.marshal(pIndex);
    }
    return s.marshal1(0);
  }

  public OctetsStream unmarshal(OctetsStream s) {
    // init does nothing here, so state, num and pIndex are not reset first; a reused instance
    // keeps any value the stream leaves out.
    init();
    while (true) {
      int type = s.unmarshalUInt1();
      int tag2 = type&3;
      switch (type>>2) {
      case 0:
        { return s; }
      case 1:
        {
          state = s.unmarshalInt(tag2);
          break; }
      case 2:
        {
          num = s.unmarshalInt(tag2);
          break; }
      case 62:
        {
          pIndex = s.unmarshalInt(tag2);
          break; }
      default:
        s.unmarshalSkipVar(tag2);
        break;
      }
    }
  }
}
}
namespace LanraRel.Bean {
/// <summary>
/// Carries three independent int lists, cfgIds, counts and getAwards, as fields 1, 2 and 3.
/// </summary>
public class FestivalSyncCounts : IBean {
  public const int BEAN_TYPE = 121620;
  public int pIndex;
  public List<int> cfgIds;
  public List<int> counts;
  public List<int> getAwards;

  public FestivalSyncCounts(ICollection<int> cfgIds, ICollection<int> counts, ICollection<int> getAwards) {
    this.cfgIds = new List<int>();
    if (null != cfgIds) this.cfgIds.AddRange(cfgIds);
    this.counts = new List<int>();
    if (null != counts) this.counts.AddRange(counts);
    this.getAwards = new List<int>();
    if (null != getAwards) this.getAwards.AddRange(getAwards);
  }

  public FestivalSyncCounts() {
    cfgIds = new List<int>();
    counts = new List<int>();
    getAwards = new List<int>();
  }

  public void reset() {
    cfgIds.Clear();
    counts.Clear();
    getAwards.Clear();
  }

  /// <summary>
  /// Copies all three lists by value but not pIndex.
  /// </summary>
  public void assign(ref FestivalSyncCounts b) {
    cfgIds.Clear();
    if (null != b.cfgIds) this.cfgIds.AddRange(b.cfgIds);
    counts.Clear();
    if (null != b.counts) this.counts.AddRange(b.counts);
    getAwards.Clear();
    if (null != b.getAwards) this.getAwards.AddRange(b.getAwards);
  }

  public int Type() {
    return BEAN_TYPE;
  }

  public int reType() {
    return 0;
  }

  public int initSize() { return 64;  }

  public int getPIndex() { return pIndex; }

  public void setPIndex(int pIndex) { this.pIndex = pIndex; }

  public int maxSize() { return (10 << 10); }

  public void init() {
    cfgIds = new List<int>();
    counts = new List<int>();
    getAwards = new List<int>();
  }

  public static FestivalSyncCounts create() {
    FestivalSyncCounts b = new FestivalSyncCounts();
    return b;
  }

  public OctetsStream marshal(OctetsStream s) {
    if (null != cfgIds && cfgIds.Count > 0) {
      s.marshal2(((1<<2)|3)<<8);
      int aux_size = cfgIds.Count;
      s.marshalUInt(aux_size);
      for (int i = 0; i < aux_size; ++i) {
        s.marshal(cfgIds[i]);
      }
    }
    if (null != counts && counts.Count > 0) {
      s.marshal2(((2<<2)|3)<<8);
      int aux_size = counts.Count;
      s.marshalUInt(aux_size);
      for (int i = 0; i < aux_size; ++i) {
        s.marshal(counts[i]);
      }
    }
    if (null != getAwards && getAwards.Count > 0) {
      // ((3<<2)|3)<<8 is 0x0F00: field 3, collection kind, int elements.
      s.marshal2(((3<<2)|3)<<8);
      int aux_size = getAwards.Count;
      s.marshalUInt(aux_size);
      for (int i = 0; i < aux_size; ++i) {
        s.marshal(getAwards[i]);
      }
    }
    if (pIndex != 0) {
      s.marshal1(62<<2);
      s.marshal(pIndex);
    }
    return s.marshal1(0);
  }

  public OctetsStream unmarshal(OctetsStream s) {
    init();
    while (true) {
      int type = s.unmarshalUInt1();
      int tag2 = type&3;
      switch (type>>2) {
      case 0:
        { return s; }
      case 1:
        {
          cfgIds.Clear();
          if (tag2 != 3) {
            s.unmarshalSkipVar(tag2);
            break;
          }
          tag2 = s.unmarshalUInt1();
          if ((tag2>>3) != 0) {
            s.unmarshalSkipVarSub(tag2);
            break;
          }
          tag2 = tag2&7;
          int aux_size = s.unmarshalUInt();
          cfgIds.Capacity = Math.Min(aux_size, 65536);
          for(; aux_size > 0; --aux_size) {
            cfgIds.Add(s.unmarshalIntKV(tag2));
          }
        break; }
      case 2:
        {
          counts.Clear();
          if (tag2 != 3) {
            s.unmarshalSkipVar(tag2);
            break;
          }
          tag2 = s.unmarshalUInt1();
          if ((tag2>>3) != 0) {
            s.unmarshalSkipVarSub(tag2);
            break;
          }
          tag2 = tag2&7;
          int aux_size = s.unmarshalUInt();
          counts.Capacity = Math.Min(aux_size, 65536);
          for(; aux_size > 0; --aux_size) {
            counts.Add(s.unmarshalIntKV(tag2));
          }
        break; }
      case 3:
        {
          // Cleared before the kind check, so a field 3 in an unexpected form decodes as an empty
          // getAwards.
          getAwards.Clear();
          if (tag2 != 3) {
            s.unmarshalSkipVar(tag2);
            break;
          }
          tag2 = s.unmarshalUInt1();
          if ((tag2>>3) != 0) {
            s.unmarshalSkipVarSub(tag2);
            break;
          }
          tag2 = tag2&7;
          int aux_size = s.unmarshalUInt();
          getAwards.Capacity = Math.Min(aux_size, 65536);
          for(; aux_size > 0; --aux_size) {
            getAwards.Add(s.unmarshalIntKV(tag2));
          }
        break; }
      case 62:
        {
          pIndex = s.unmarshalInt(tag2);
          break; }
      default:
        s.unmarshalSkipVar(tag2);
        break;
      }
    }
  }
}
}
namespace LanraRel.Bean {
/** <desc>战斗页面必要信息</desc> */
public class FightTotalDetails : IBean {
  /// <summary>
  /// Combines a nested HostPlayerFight in field 1 with attribute ids in field 2 and long values in
  /// field 3; neither marshal nor unmarshal checks that the two lists have equal length.
  /// </summary>
  public const int BEAN_TYPE = 461;
  public int pIndex;
  public HostPlayerFight hostPlayerFight;
  public List<int> hostBasicAttrIds;
  public List<long> hostBasicAttrValues; // 与hostBasicAttrIds一一对应

  public FightTotalDetails(HostPlayerFight hostPlayerFight, ICollection<int> hostBasicAttrIds, ICollection<long> hostBasicAttrValues) {
    // The hostPlayerFight argument is copied into a fresh instance. A null argument leaves it empty.
    this.hostPlayerFight = HostPlayerFight.create();
    if (null != hostPlayerFight) this.hostPlayerFight.assign(ref hostPlayerFight);
    this.hostBasicAttrIds = new List<int>();
    if (null != hostBasicAttrIds) this.hostBasicAttrIds.AddRange(hostBasicAttrIds);
    this.hostBasicAttrValues = new List<long>();
    if (null != hostBasicAttrValues) this.hostBasicAttrValues.AddRange(hostBasicAttrValues);
  }

  public FightTotalDetails() {
    // Construction and init always create this object, and marshal calls hostPlayerFight.marshal
    // with no null check, so keep the public field non-null.
    hostPlayerFight = HostPlayerFight.create();
    hostBasicAttrIds = new List<int>();
    hostBasicAttrValues = new List<long>();
  }

  public void reset() {
    hostPlayerFight.reset();
    hostBasicAttrIds.Clear();
    hostBasicAttrValues.Clear();
  }

  public void assign(ref FightTotalDetails b) {
    // The nested object is updated through its own assign on this instance's existing object,
    // rather than replaced by b's reference as the lists' elements would be shared.
    hostPlayerFight.assign(ref b.hostPlayerFight);
    hostBasicAttrIds.Clear();
    if (null != b.hostBasicAttrIds) this.hostBasicAttrIds.AddRange(b.hostBasicAttrIds);
    hostBasicAttrValues.Clear();
    if (null != b.hostBasicAttrValues) this.hostBasicAttrValues.AddRange(b.hostBasicAttrValues);
  }

  public int Type() {
    return BEAN_TYPE;
  }

  public int reType() {
    return 0;
  }

  public int initSize() { return 64;  }

  public int getPIndex() { return pIndex; }

  public void setPIndex(int pIndex) { this.pIndex = pIndex; }

  public int maxSize() { return 256; }

  public void init() {
    hostPlayerFight = HostPlayerFight.create();
    hostBasicAttrIds = new List<int>();
    hostBasicAttrValues = new List<long>();
  }

  public static FightTotalDetails create() {
    FightTotalDetails b = new FightTotalDetails();
    return b;
  }

  public OctetsStream marshal(OctetsStream s) {
    {
      // begin_pos records the size before the header so the field can be removed again if the
      // nested object turns out to write nothing.
      int begin_pos = s.size();
      // Header (1<<2)|2 is 6: field 1, wire kind 2 for a nested object, followed by that object's
      // own fields and terminator.
      hostPlayerFight.marshal(s.marshal1((1<<2)|2));
      // Fewer than 3 bytes means at most the header and a one-byte terminator were written. For
      // example, 1 header byte plus 1 zero byte gives 2, which is cut back to begin_pos, so an
      // empty nested object costs no bytes.
      if (s.size()-begin_pos < 3) s.resize(begin_pos);
    }
    if (null != hostBasicAttrIds && hostBasicAttrIds.Count > 0) {
      s.marshal2(((2<<2)|3)<<8);
      int aux_size = hostBasicAttrIds.Count;
      s.marshalUInt(aux_size);
      for (int i = 0; i < aux_size; ++i) {
        s.marshal(hostBasicAttrIds[i]);
      }
    }
    if (null != hostBasicAttrValues && hostBasicAttrValues.Count > 0) {
      // Same collection header as the int lists with element kind 0; each value is written through
      // the long overload of marshal.
      s.marshal2(((3<<2)|3)<<8);
      int aux_size = hostBasicAttrValues.Count;
      s.marshalUInt(aux_size);
      for (int i = 0; i < aux_size; ++i) {
        s.marshal(hostBasicAttrValues[i]);
      }
    }
    if (pIndex != 0) {
      s.marshal1(62<<2);
      s.marshal(pIndex);
    }
    return s.marshal1(0);
  }

  public OctetsStream unmarshal(OctetsStream s) {
    init();
    while (true) {
      int type = s.unmarshalUInt1();
      int tag2 = type&3;
      switch (type>>2) {
      case 0:
        { return s; }
      case 1:
        {
          // unmarshalBean fills the hostPlayerFight that init just created, following the kind in
          // tag2.
          s.unmarshalBean(hostPlayerFight, tag2);
          break; }
      case 2:
        {
          hostBasicAttrIds.Clear();
          if (tag2 != 3) {
            s.unmarshalSkipVar(tag2);
            break;
          }
          tag2 = s.unmarshalUInt1();
          if ((tag2>>3) != 0) {
            s.unmarshalSkipVarSub(tag2);
            break;
          }
          tag2 = tag2&7;
          int aux_size = s.unmarshalUInt();
          // Pre-allocation is capped at 65536 entries, as in the other lists.
          hostBasicAttrIds.Capacity = Math.Min(aux_size, 65536);
          for(; aux_size > 0; --aux_size) {
            hostBasicAttrIds.Add(s.unmarshalIntKV(tag2));
          }
        break; }
      case 3:
        {
          hostBasicAttrValues.Clear();
          if (tag2 != 3) {
            s.unmarshalSkipVar(tag2);
            break;
          }
          tag2 = s.unmarshalUInt1();
          if ((tag2>>3) != 0) {
            s.unmarshalSkipVarSub(tag2);
            break;
          }
          tag2 = tag2&7;
          int aux_size = s.unmarshalUInt();
          hostBasicAttrValues.Capacity = Math.Min(aux_size, 65536);
          for(; aux_size > 0; --aux_size) {
            // Values are read as longs with unmarshalLongKV, matching the long overload used in
            // marshal.
            hostBasicAttrValues.Add(s.unmarshalLongKV(tag2));
          }
        break; }
      case 62:
        {
          pIndex = s.unmarshalInt(tag2);
          break; }
      default:
        s.unmarshalSkipVar(tag2);
        break;
      }
    }
  }
}
}
