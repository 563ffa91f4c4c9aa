/*
 * Holds one role's appearance bean plus hp and mp values, and converts them to and from an
 * OctetsStream as tagged fields. Each field starts with a tag byte: the low two bits give a kind
 * and the upper bits give a field id. marshal leaves out zero ints and an empty nested bean, and
 * ends with a 0 byte. unmarshal reads tags until that 0 and dispatches on the id. pIndex travels
 * as field 62, but reset and assign leave it untouched.
 */
#pragma warning disable 109
namespace LanraRel.Bean
{
  public class ExpeditionRoleDetails : IBean
  {
    public const int BEAN_TYPE = 505;
    public int pIndex;
    public GetOtherRoleAppearenceInfoRe appearenceInfo;
    public int hp;
    public int mp;

    public ExpeditionRoleDetails(GetOtherRoleAppearenceInfoRe appearenceInfo, int hp, int mp)
    {
      // The appearenceInfo argument is stored as given, so callers may pass it already filled.
      this.appearenceInfo = appearenceInfo;
      this.hp = hp;
      this.mp = mp;
    }

    /// <summary>
    /// The parameterless constructor and init each create a fresh nested bean, so appearenceInfo is
    /// set on these paths.
    /// </summary>
    public ExpeditionRoleDetails()
    {
      appearenceInfo = GetOtherRoleAppearenceInfoRe.create();
    }

    public void reset()
    {
      appearenceInfo.reset();
      hp = 0;
      mp = 0;
    }

    public void assign(ref ExpeditionRoleDetails b)
    {
      appearenceInfo.assign(ref b.appearenceInfo);
      hp = b.hp;
      mp = b.mp;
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
      appearenceInfo = GetOtherRoleAppearenceInfoRe.create();
    }

    public static ExpeditionRoleDetails create()
    {
      ExpeditionRoleDetails a = new ExpeditionRoleDetails();
      return a;
    }

    public OctetsStream marshal(OctetsStream s)
    {
      // The length is saved so the nested field can be dropped again. Tag 6 is field 1, kind 2,
      // which is what unmarshal's case 1 reads. If the tag plus nested output is under 3 bytes,
      // for example the tag and a lone 0 terminator from a bean with nothing to write, the stream
      // is cut back to i.
      int i = s.size();
      appearenceInfo.marshal(s.marshal1(6));
      if (s.size() - i < 3)
      {
        s.resize(i);
      }

      if (hp != 0)
      {
        s.marshal1(8).marshal(hp);
      }

      if (mp != 0)
      {
        s.marshal1(12).marshal(mp);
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
          s.unmarshalBean(appearenceInfo, role3);
          break;
        case 2:
          hp = s.unmarshalInt(role3);
          break;
        case 3:
          mp = s.unmarshalInt(role3);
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
