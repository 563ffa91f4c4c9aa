/*
 * Holds a fight-start reply: three ints, a list of ExpeditionRoleDetails beans, a list of ints and
 * a nested EnterStageRe, all encoded as tagged fields in an OctetsStream. marshal writes ints only
 * when nonzero and each list only when non-empty, as a count followed by its elements. The nested
 * bean is kept only when it produces more than a tag and a terminator. unmarshal first calls init
 * to replace both lists and the nested bean, then reads tags until a 0 byte. pIndex moves as field
 * 62, but reset and assign do not touch it.
 */
using System.Collections;
using System.Collections.Generic;

#pragma warning disable 109
namespace LanraRel.Bean
{
  public class ExpeditionStartFightRe : IBean
  {
    public const int BEAN_TYPE = 494;
    public int pIndex;
    public int ret;
    public int aidKit;
    public int mustFail;
    public List<ExpeditionRoleDetails> fightMembers;
    public List<int> noFightValues;
    public EnterStageRe enterStageRe;

    /// <summary>
    /// The enterStageRe argument is kept; null gives a new empty instance. The two collections are
    /// copied, and null gives an empty list.
    /// </summary>
    public ExpeditionStartFightRe(int ret, int aidKit, int mustFail, ICollection<ExpeditionRoleDetails> fightMembers, ICollection<int> noFightValues, EnterStageRe enterStageRe)
    {
      this.ret = ret;
      this.aidKit = aidKit;
      this.mustFail = mustFail;
      this.fightMembers = new List<ExpeditionRoleDetails>();
      if (fightMembers != null)
      {
        this.fightMembers.AddRange(fightMembers);
      }

      this.noFightValues = new List<int>();
      if (noFightValues != null)
      {
        this.noFightValues.AddRange(noFightValues);
      }

      this.enterStageRe = enterStageRe ?? EnterStageRe.create();
    }

    public ExpeditionStartFightRe()
    {
      fightMembers = new List<ExpeditionRoleDetails>();
      noFightValues = new List<int>();
      enterStageRe = EnterStageRe.create();
    }

    public void reset()
    {
      ret = 0;
      aidKit = 0;
      mustFail = 0;
      fightMembers.Clear();
      noFightValues.Clear();
      enterStageRe.reset();
    }

    /// <summary>
    /// Elements are added by reference into this instance's own lists, so the ExpeditionRoleDetails
    /// objects end up shared with b. enterStageRe is filled through its own assign.
    /// </summary>
    public void assign(ref ExpeditionStartFightRe b)
    {
      ret = b.ret;
      aidKit = b.aidKit;
      mustFail = b.mustFail;
      fightMembers.Clear();
      if (b.fightMembers != null)
      {
        fightMembers.AddRange(b.fightMembers);
      }

      noFightValues.Clear();
      if (b.noFightValues != null)
      {
        noFightValues.AddRange(b.noFightValues);
      }

      enterStageRe.assign(ref b.enterStageRe);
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
      fightMembers = new List<ExpeditionRoleDetails>();
      noFightValues = new List<int>();
      enterStageRe = EnterStageRe.create();
    }

    public static ExpeditionStartFightRe create()
    {
      ExpeditionStartFightRe a = new ExpeditionStartFightRe();
      return a;
    }

    public OctetsStream marshal(OctetsStream s)
    {
      if (ret != 0)
      {
        s.marshal1(4).marshal(ret);
      }

      if (aidKit != 0)
      {
        s.marshal1(8).marshal(aidKit);
      }

      if (mustFail != 0)
      {
        s.marshal1(12).marshal(mustFail);
      }

      if (fightMembers != null && fightMembers.Count > 0)
      {
        // Header 7938 is 0x1F02: tag 31 (field 7, kind 3, a collection) and sub-byte 2 (element
        // kind 2, beans). Case 7 in unmarshal checks exactly these before reading the count.
        s.marshal2(7938).marshalUInt(fightMembers.Count);
        for (int i = 0; i < fightMembers.Count; i++)
        {
          s.marshal(fightMembers[i]);
        }
      }

      if (noFightValues != null && noFightValues.Count > 0)
      {
        // Header 8960 is 0x2300: tag 35 (field 8, kind 3) and sub-byte 0 (element kind 0, plain
        // ints). Case 8 reads it back.
        s.marshal2(8960).marshalUInt(noFightValues.Count);
        for (int j = 0; j < noFightValues.Count; j++)
        {
          s.marshal(noFightValues[j]);
        }
      }

      // Tag 38 is field 9, kind 2. If fewer than 3 bytes were written, the nested bean added only
      // its terminator, so both bytes are removed.
      int k = s.size();
      enterStageRe.marshal(s.marshal1(38));
      if (s.size() - k < 3)
      {
        s.resize(k);
      }

      if (pIndex != 0)
      {
        s.marshal1(248).marshal(pIndex);
      }

      return s.marshal1(0);
    }

    public OctetsStream unmarshal(OctetsStream s)
    {
      init();
      while (true)
      {
        int i = s.unmarshalUInt1();
        int role3 = i & 3;
        switch (i >> 2)
        {
        case 0:
          return s;
        case 1:
          ret = s.unmarshalInt(role3);
          break;
        case 2:
          aidKit = s.unmarshalInt(role3);
          break;
        case 3:
          mustFail = s.unmarshalInt(role3);
          break;
        case 7:
        {
          fightMembers.Clear();
          // A field 7 whose kind is not 3 is not a list, so it is skipped and fightMembers stays
          // empty after the Clear.
          if (role3 != 3)
          {
            s.unmarshalSkipVar(role3);
            break;
          }

          role3 = s.unmarshalUInt1();
          // A sub-byte with any bit above the low three set is a layout this reader does not
          // decode, so the whole value is skipped with unmarshalSkipVarSub.
          if (role3 >> 3 != 0)
          {
            s.unmarshalSkipVarSub(role3);
            break;
          }

          role3 &= 7;
          int j = s.unmarshalUInt();
          // Capacity is capped at 65536 so a large count does not preallocate everything up front.
          // For example, a count of 100000 gets capacity 65536, and the list grows as the
          // remaining adds arrive.
          fightMembers.Capacity = j < 65536 ? j : 65536;
          while (j > 0)
          {
            j--;
            fightMembers.Add(s.unmarshalBeanKV(ExpeditionRoleDetails.create(), role3));
          }
        }

          break;
        case 8:
        {
          noFightValues.Clear();
          if (role3 != 3)
          {
            s.unmarshalSkipVar(role3);
            break;
          }

          role3 = s.unmarshalUInt1();
          if (role3 >> 3 != 0)
          {
            s.unmarshalSkipVarSub(role3);
            break;
          }

          role3 &= 7;
          int k = s.unmarshalUInt();
          // This is the same cap as for fightMembers. The int elements are then read one by one
          // using the element kind taken from the sub-byte.
          noFightValues.Capacity = k < 65536 ? k : 65536;
          while (k > 0)
          {
            k--;
            noFightValues.Add(s.unmarshalIntKV(role3));
          }
        }

          break;
        case 9:
          s.unmarshalBean(enterStageRe, role3);
          break;
        case 62:
          pIndex = s.unmarshalInt(role3);
          break;
        default:
          s.unmarshalSkipVar(role3);
          break;
        }
      }
    }
  }
}
