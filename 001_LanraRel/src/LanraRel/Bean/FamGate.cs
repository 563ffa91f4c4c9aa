/*
 * Keeps a level, exp, energy and a long lastOpenTime as tagged fields 1 to 4 (tags 4, 8, 12 and
 * 16), with pIndex as field 62. Each is written only when nonzero, and a 0 byte ends the bean.
 * unmarshal reads the tags back, using unmarshalLong for field 4, and skips unknown ids. reset
 * zeroes the four data fields but not pIndex.
 */
#pragma warning disable 109
namespace LanraRel.Bean
{
  public class FamGate : IBean
  {
    public const int BEAN_TYPE = 2147287556;
    public int pIndex;
    public int level;
    public int exp;
    public int energy;
    public long lastOpenTime;

    public FamGate(int level, int exp, int energy, long lastOpenTime)
    {
      this.level = level;
      this.exp = exp;
      this.energy = energy;
      this.lastOpenTime = lastOpenTime;
    }

    public FamGate()
    {
    }

    public void reset()
    {
      level = 0;
      exp = 0;
      energy = 0;
      lastOpenTime = 0L;
    }

    public void assign(ref FamGate b)
    {
      level = b.level;
      exp = b.exp;
      energy = b.energy;
      lastOpenTime = b.lastOpenTime;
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
      return 16;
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
      return 65536;
    }

    public void init()
    {
    }

    public static FamGate create()
    {
      FamGate a = new FamGate();
      return a;
    }

    public OctetsStream marshal(OctetsStream s)
    {
      if (level != 0)
      {
        s.marshal1(4).marshal(level);
      }

      if (exp != 0)
      {
        s.marshal1(8).marshal(exp);
      }

      if (energy != 0)
      {
        s.marshal1(12).marshal(energy);
      }

      // lastOpenTime is compared with 0L and written through the long overload of marshal.
      if (lastOpenTime != 0L)
      {
        s.marshal1(16).marshal(lastOpenTime);
      }

      if (pIndex != 0)
      {
        s.marshal1(248).marshal(pIndex);
      }

      return s.marshal1(0);
    }

    public OctetsStream unmarshal(OctetsStream s)
    {
      // init is empty, so fields missing from the stream keep their earlier values. For example, a
      // gate with energy 0 is sent without field 3, and a reused instance then keeps its old
      // energy.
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
          level = s.unmarshalInt(role3);
          break;
        case 2:
          exp = s.unmarshalInt(role3);
          break;
        case 3:
          energy = s.unmarshalInt(role3);
          break;
        case 4:
          lastOpenTime = s.unmarshalLong(role3);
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
