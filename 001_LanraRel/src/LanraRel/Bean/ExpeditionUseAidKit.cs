/*
 * Holds a role id and a new hp value and writes them to an OctetsStream as tagged int fields 1 and
 * 2 (tags 4 and 8), with pIndex as field 62 (tag 248). Zero values are left out and a 0 byte ends
 * the bean. unmarshal reads back until that byte, skipping ids it does not know.
 */
#pragma warning disable 109
namespace LanraRel.Bean
{
  public class ExpeditionUseAidKit : IBean
  {
    public const int BEAN_TYPE = 499;
    public int pIndex;
    public int roleRid;
    public int newHp;

    public ExpeditionUseAidKit(int roleRid, int newHp)
    {
      this.roleRid = roleRid;
      this.newHp = newHp;
    }

    public ExpeditionUseAidKit()
    {
    }

    public void reset()
    {
      roleRid = 0;
      newHp = 0;
    }

    public void assign(ref ExpeditionUseAidKit b)
    {
      roleRid = b.roleRid;
      newHp = b.newHp;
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
      return 256;
    }

    public void init()
    {
    }

    public static ExpeditionUseAidKit create()
    {
      ExpeditionUseAidKit a = new ExpeditionUseAidKit();
      return a;
    }

    public OctetsStream marshal(OctetsStream s)
    {
      if (roleRid != 0)
      {
        s.marshal1(4).marshal(roleRid);
      }

      if (newHp != 0)
      {
        s.marshal1(8).marshal(newHp);
      }

      if (pIndex != 0)
      {
        s.marshal1(248).marshal(pIndex);
      }

      return s.marshal1(0);
    }

    public OctetsStream unmarshal(OctetsStream s)
    {
      // init clears nothing, so a stream lacking field 1 or 2, as happens when the sender held a
      // zero, leaves roleRid or newHp unchanged.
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
          roleRid = s.unmarshalInt(role3);
          break;
        case 2:
          newHp = s.unmarshalInt(role3);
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
