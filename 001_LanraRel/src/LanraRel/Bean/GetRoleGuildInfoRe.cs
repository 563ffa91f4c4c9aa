/*
 * Holds a role's guild values as longs, ints, bools and six lists, encoded as tagged fields 1 to
 * 16 plus id 62 for the packet index, ended by a zero byte. Scalars go out only when non-zero or
 * true, and lists only when non-empty. An object with every field at its default, pIndex included,
 * therefore marshals to just the end byte. Lists use kind 3 with an extra sub-type byte and an
 * element count, and unmarshal rebuilds them after init() has swapped in new empty lists. reset
 * and assign call Clear on the six lists without null checks, so those lists must stay non-null.
 */
using System;
using System.Collections.Generic;
namespace LanraRel.Bean
{
public class GetRoleGuildInfoRe : IBean
{
    public const int BEAN_TYPE = 318;
    public int pIndex;//packet index
    public long guildId;
    public long inviteVersion;
    ///<summary>
    /// 玩家是否登陆过
    ///</summary>
    public bool hasLogin;
    /// <summary>
    /// applyGuilds != null.
    /// </summary>
    public List<long> applyGuilds;
    public long contribution;
    /// <summary>
    /// skillIds != null.
    /// </summary>
    public List<int> skillIds;
    /// <summary>
    /// skillLevels != null.
    /// </summary>
    public List<int> skillLevels;
    /// <summary>
    /// gateIds != null.
    /// </summary>
    public List<int> gateIds;
    /// <summary>
    /// gateLastOpenTime != null.
    /// </summary>
    public List<long> gateLastOpenTime;
    /// <summary>
    /// gateCompleteNums != null.
    /// </summary>
    public List<int> gateCompleteNums;
    public int donateTimes;
    public long eventVersion;
    public int guildWelfare;
    /// <summary>
    /// 是否能捐献
    /// </summary>
    public bool canDonate;
    public long joinGuildTime;
    public long leaveGuildTime;
    /// <summary>
    /// applyGuilds != null. skillIds != null. skillLevels != null. gateIds != null. gateLastOpenTime != null. gateCompleteNums != null.
    /// </summary>
    public GetRoleGuildInfoRe(long guildId, long inviteVersion, bool hasLogin, ICollection<long> applyGuilds, long contribution, ICollection<int> skillIds, ICollection<int> skillLevels, ICollection<int> gateIds, ICollection<long> gateLastOpenTime, ICollection<int> gateCompleteNums, int donateTimes, long eventVersion, int guildWelfare, bool canDonate, long joinGuildTime, long leaveGuildTime)
    {
        this.guildId = guildId;
        this.inviteVersion = inviteVersion;
        this.hasLogin = hasLogin;
        // Each list is a new List filled from the given collection, so later changes to the
        // caller's collection do not reach this object. A null collection leaves the list empty.
        this.applyGuilds = new List<long>();
        if (applyGuilds != null) this.applyGuilds.AddRange(applyGuilds);
        this.contribution = contribution;
        this.skillIds = new List<int>();
        if (skillIds != null) this.skillIds.AddRange(skillIds);
        this.skillLevels = new List<int>();
        if (skillLevels != null) this.skillLevels.AddRange(skillLevels);
        this.gateIds = new List<int>();
        if (gateIds != null) this.gateIds.AddRange(gateIds);
        this.gateLastOpenTime = new List<long>();
        if (gateLastOpenTime != null) this.gateLastOpenTime.AddRange(gateLastOpenTime);
        this.gateCompleteNums = new List<int>();
        if (gateCompleteNums != null) this.gateCompleteNums.AddRange(gateCompleteNums);
        this.donateTimes = donateTimes;
        this.eventVersion = eventVersion;
        this.guildWelfare = guildWelfare;
        this.canDonate = canDonate;
        this.joinGuildTime = joinGuildTime;
        this.leaveGuildTime = leaveGuildTime;
    }

    /// <summary>
    /// Creates the six empty lists; the scalars start at their default values.
    /// </summary>
    public GetRoleGuildInfoRe()
    {
        this.applyGuilds = new List<long>();
        this.skillIds = new List<int>();
        this.skillLevels = new List<int>();
        this.gateIds = new List<int>();
        this.gateLastOpenTime = new List<long>();
        this.gateCompleteNums = new List<int>();
    }

    public void reset()
    {
        this.guildId = 0L;
        this.inviteVersion = 0L;
        this.hasLogin = false;
        // Clear keeps the same list objects, so any outside reference to a list sees it emptied.
        this.applyGuilds.Clear();
        this.contribution = 0L;
        this.skillIds.Clear();
        this.skillLevels.Clear();
        this.gateIds.Clear();
        this.gateLastOpenTime.Clear();
        this.gateCompleteNums.Clear();
        this.donateTimes = 0;
        this.eventVersion = 0L;
        this.guildWelfare = 0;
        this.canDonate = false;
        this.joinGuildTime = 0L;
        this.leaveGuildTime = 0L;
    }

    public void assign(ref GetRoleGuildInfoRe b)
    {
        this.guildId = b.guildId;
        this.inviteVersion = b.inviteVersion;
        this.hasLogin = b.hasLogin;
        // Lists are cleared and refilled from b, so this object keeps its own list instances
        // rather than sharing b's. A null list in b leaves the target empty.
        this.applyGuilds.Clear();
        if (b.applyGuilds != null) this.applyGuilds.AddRange(b.applyGuilds);
        this.contribution = b.contribution;
        this.skillIds.Clear();
        if (b.skillIds != null) this.skillIds.AddRange(b.skillIds);
        this.skillLevels.Clear();
        if (b.skillLevels != null) this.skillLevels.AddRange(b.skillLevels);
        this.gateIds.Clear();
        if (b.gateIds != null) this.gateIds.AddRange(b.gateIds);
        this.gateLastOpenTime.Clear();
        if (b.gateLastOpenTime != null) this.gateLastOpenTime.AddRange(b.gateLastOpenTime);
        this.gateCompleteNums.Clear();
        if (b.gateCompleteNums != null) this.gateCompleteNums.AddRange(b.gateCompleteNums);
        this.donateTimes = b.donateTimes;
        this.eventVersion = b.eventVersion;
        this.guildWelfare = b.guildWelfare;
        this.canDonate = b.canDonate;
        this.joinGuildTime = b.joinGuildTime;
        this.leaveGuildTime = b.leaveGuildTime;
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
        return pIndex;
    }

    public void setPIndex(int pIndex)
    {
        this.pIndex = pIndex;
    }

    public int maxSize()
    {
        return 1024;
    }

    public void init()
    {
        // Creates new list objects instead of clearing the old ones, so lists handed out before an
        // unmarshal keep their old contents.
        this.applyGuilds = new List<long>();
        this.skillIds = new List<int>();
        this.skillLevels = new List<int>();
        this.gateIds = new List<int>();
        this.gateLastOpenTime = new List<long>();
        this.gateCompleteNums = new List<int>();
    }

    public static GetRoleGuildInfoRe create()
    {
        GetRoleGuildInfoRe o = new GetRoleGuildInfoRe();
        return o;
    }

    public OctetsStream marshal(OctetsStream os)
    {
        if (this.guildId != 0L)
        {
            os.marshal1((1) << 2 | 0).marshal(this.guildId);
        }
        if (this.inviteVersion != 0L)
        {
            os.marshal1((2) << 2 | 0).marshal(this.inviteVersion);
        }
        // A true value is written as tag (3 << 2) | 0 = 12 followed by a single byte 1. false is
        // left out and reads back as false.
        if (this.hasLogin)
        {
            os.marshal1((3) << 2 | 0).marshal1(1);
        }
        if (this.applyGuilds != null && this.applyGuilds.Count > 0)
        {
            // marshal2 writes two bytes: the tag (4 << 2) | 3 = 19 and a sub-type byte of 0,
            // giving 19 << 8 = 4864. The element count follows, then each element in list order.
            os.marshal2(((4) << 2 | 3) << 8).marshalUInt(this.applyGuilds.Count);
            for (int _i_ = 0; _i_ < this.applyGuilds.Count; _i_++)
            {
                os.marshal(this.applyGuilds[_i_]);
            }
        }
        if (this.contribution != 0L)
        {
            os.marshal1((5) << 2 | 0).marshal(this.contribution);
        }
        if (this.skillIds != null && this.skillIds.Count > 0)
        {
            // skillIds use the same layout with tag (6 << 2) | 3 = 27, so the two-byte header is
            // 27 << 8 = 6912.
            os.marshal2(((6) << 2 | 3) << 8).marshalUInt(this.skillIds.Count);
            for (int _i_ = 0; _i_ < this.skillIds.Count; _i_++)
            {
                os.marshal(this.skillIds[_i_]);
            }
        }
        if (this.skillLevels != null && this.skillLevels.Count > 0)
        {
            os.marshal2(((7) << 2 | 3) << 8).marshalUInt(this.skillLevels.Count);
            for (int _i_ = 0; _i_ < this.skillLevels.Count; _i_++)
            {
                os.marshal(this.skillLevels[_i_]);
            }
        }
        if (this.gateIds != null && this.gateIds.Count > 0)
        {
            os.marshal2(((8) << 2 | 3) << 8).marshalUInt(this.gateIds.Count);
            for (int _i_ = 0; _i_ < this.gateIds.Count; _i_++)
            {
                os.marshal(this.gateIds[_i_]);
            }
        }
        if (this.gateLastOpenTime != null && this.gateLastOpenTime.Count > 0)
        {
            os.marshal2(((9) << 2 | 3) << 8).marshalUInt(this.gateLastOpenTime.Count);
            for (int _i_ = 0; _i_ < this.gateLastOpenTime.Count; _i_++)
            {
                os.marshal(this.gateLastOpenTime[_i_]);
            }
        }
        if (this.gateCompleteNums != null && this.gateCompleteNums.Count > 0)
        {
            os.marshal2(((10) << 2 | 3) << 8).marshalUInt(this.gateCompleteNums.Count);
            for (int _i_ = 0; _i_ < this.gateCompleteNums.Count; _i_++)
            {
                os.marshal(this.gateCompleteNums[_i_]);
            }
        }
        if (this.donateTimes != 0)
        {
            os.marshal1((11) << 2 | 0).marshal(this.donateTimes);
        }
        if (this.eventVersion != 0L)
        {
            os.marshal1((12) << 2 | 0).marshal(this.eventVersion);
        }
        if (this.guildWelfare != 0)
        {
            os.marshal1((13) << 2 | 0).marshal(this.guildWelfare);
        }
        // canDonate uses the same one-byte form as hasLogin, with tag (14 << 2) | 0 = 56.
        if (this.canDonate)
        {
            os.marshal1((14) << 2 | 0).marshal1(1);
        }
        if (this.joinGuildTime != 0L)
        {
            os.marshal1((15) << 2 | 0).marshal(this.joinGuildTime);
        }
        if (this.leaveGuildTime != 0L)
        {
            os.marshal1((16) << 2 | 0).marshal(this.leaveGuildTime);
        }
        // The packet index comes after all data fields and just before the end byte.
        if (pIndex != 0)
        {
            os.marshal1(62 << 2).marshal(pIndex);
        }
        return os.marshal1(0);
    }

    public OctetsStream unmarshal(OctetsStream os)
    {
        init();
        while (true)
        {
            int _t = os.unmarshalUInt1();
            int _tt = _t & 3;
            switch (_t >> 2)
            {
            case 0://end tag
                return os;
            case 1:

              this.guildId = os.unmarshalLong(_tt);
                break;
            case 2:

              this.inviteVersion = os.unmarshalLong(_tt);
                break;
            case 3:
                // Any non-zero value read counts as true, not only the 1 that marshal writes.
                this.hasLogin = os.unmarshalInt(_tt) != 0;
                break;
            case 4:
                // Clearing first means that if a list field appears twice in the stream, only the
                // elements of its last occurrence are kept.
                this.applyGuilds.Clear();
                // A list field must carry kind 3. Any other kind is skipped as a plain value and
                // the list stays empty.
                if (_tt != 3)
                {
                    os.unmarshalSkipVar(_tt);
                    break;
                }
                // The sub-type byte after the tag is read next. If any bit above its low three is
                // set, unmarshalSkipVarSub passes over the whole field and the list stays empty.
                _tt = os.unmarshalUInt1();
                if ((_tt >> 3) != 0)
                {
                    os.unmarshalSkipVarSub(_tt);
                    break;
                }

                // The low three bits of the sub-type byte are passed to unmarshalLongKV for every
                // element.
                _tt &= 7;
                {
                    int _c_ = os.unmarshalUInt();
                    // Capacity is capped at 65536 so a large count cannot reserve a huge array up
                    // front. With a count of 100000, capacity starts at 65536 and the list grows
                    // while the loop still adds all 100000 elements. A count of 3 reserves exactly
                    // 3.
                    this.applyGuilds.Capacity = _c_ < 65536 ? _c_ : 65536;
                    for (; _c_ > 0; _c_--)
                    {
                        this.applyGuilds.Add(os.unmarshalLongKV(_tt));
                    }
                }
                break;
            case 5:

              this.contribution = os.unmarshalLong(_tt);
                break;
            case 6:
                this.skillIds.Clear();
                if (_tt != 3)
                {
                    os.unmarshalSkipVar(_tt);
                    break;
                }
                _tt = os.unmarshalUInt1();
                if ((_tt >> 3) != 0)
                {
                    os.unmarshalSkipVarSub(_tt);
                    break;
                }

                _tt &= 7;
                {
                    int _c_ = os.unmarshalUInt();
                    // skillIds follow the same steps as applyGuilds but read each element with
                    // unmarshalIntKV.
                    this.skillIds.Capacity = _c_ < 65536 ? _c_ : 65536;
                    for (; _c_ > 0; _c_--)
                    {
                        this.skillIds.Add(os.unmarshalIntKV(_tt));
                    }
                }
                break;
            case 7:
                this.skillLevels.Clear();
                if (_tt != 3)
                {
                    os.unmarshalSkipVar(_tt);
                    break;
                }
                _tt = os.unmarshalUInt1();
                if ((_tt >> 3) != 0)
                {
                    os.unmarshalSkipVarSub(_tt);
                    break;
                }

                _tt &= 7;
                {
                    int _c_ = os.unmarshalUInt();
                    this.skillLevels.Capacity = _c_ < 65536 ? _c_ : 65536;
                    for (; _c_ > 0; _c_--)
                    {
                        this.skillLevels.Add(os.unmarshalIntKV(_tt));
                    }
                }
                break;
            case 8:
                this.gateIds.Clear();
                if (_tt != 3)
                {
                    os.unmarshalSkipVar(_tt);
                    break;
                }
                _tt = os.unmarshalUInt1();
                if ((_tt >> 3) != 0)
                {
                    os.unmarshalSkipVarSub(_tt);
                    break;
                }

                _tt &= 7;
                {
                    int _c_ = os.unmarshalUInt();
                    this.gateIds.Capacity = _c_ < 65536 ? _c_ : 65536;
                    for (; _c_ > 0; _c_--)
                    {
                        this.gateIds.Add(os.unmarshalIntKV(_tt));
                    }
                }
                break;
            case 9:
                this.gateLastOpenTime.Clear();
                if (_tt != 3)
                {
                    os.unmarshalSkipVar(_tt);
                    break;
                }
                _tt = os.unmarshalUInt1();
                if ((_tt >> 3) != 0)
                {
                    os.unmarshalSkipVarSub(_tt);
                    break;
                }

                _tt &= 7;
                {
                    int _c_ = os.unmarshalUInt();
                    this.gateLastOpenTime.Capacity = _c_ < 65536 ? _c_ : 65536;
                    for (; _c_ > 0; _c_--)
                    {
                        // gateLastOpenTime elements are longs, read with unmarshalLongKV like
                        // applyGuilds.
                        this.gateLastOpenTime.Add(os.unmarshalLongKV(_tt));
                    }
                }
                break;
            case 10:
                this.gateCompleteNums.Clear();
                if (_tt != 3)
                {
                    os.unmarshalSkipVar(_tt);
                    break;
                }
                _tt = os.unmarshalUInt1();
                if ((_tt >> 3) != 0)
                {
                    os.unmarshalSkipVarSub(_tt);
                    break;
                }

                _tt &= 7;
                {
                    int _c_ = os.unmarshalUInt();
                    this.gateCompleteNums.Capacity = _c_ < 65536 ? _c_ : 65536;
                    for (; _c_ > 0; _c_--)
                    {
                        this.gateCompleteNums.Add(os.unmarshalIntKV(_tt));
                    }
                }
                break;
            case 11:

              this.donateTimes = os.unmarshalInt(_tt);
                break;
            case 12:
              this.eventVersion = os.unmarshalLong(_tt);
                break;
            case 13:

              this.guildWelfare = os.unmarshalInt(_tt);
                break;
            case 14:
                // Like hasLogin, any non-zero value counts as true.
                this.canDonate = os.unmarshalInt(_tt) != 0;
                break;
            case 15:

              this.joinGuildTime = os.unmarshalLong(_tt);
                break;
            case 16:

              this.leaveGuildTime = os.unmarshalLong(_tt);
                break;
            case 62://idx
                pIndex = os.unmarshalInt(_tt);
                break;
            default:
                // Any id not handled above is skipped using its kind bits, so the loop can reach
                // the end byte.
                os.unmarshalSkipVar(_tt);
                break;
            }
        }
    }
}//class end
}//namespace end
