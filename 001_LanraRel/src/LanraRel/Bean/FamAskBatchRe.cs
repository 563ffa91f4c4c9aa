/*
 * Holds a result, a current stage and a nested Award as tagged fields: tag 4 for ret, 8 for
 * curStage, 14 (field 3, kind 2) for awards and 248 for pIndex, then a 0 byte. The parameterless
 * constructor and init both create a fresh Award. Because unmarshal calls init before decoding,
 * awards is replaced on each read.
 */
#pragma warning disable 109
namespace LanraRel.Bean
{
  public class FamAskBatchRe : IBean
  {
    public const int BEAN_TYPE = 984;
    public int pIndex;
    public int ret;
    public int curStage;
    public Award awards;

    /// <summary>
    /// Creates a reply with the given result, current stage and awards.
    /// </summary>
    public FamAskBatchRe(int ret, int curStage, Award awards)
    {
      this.ret = ret;
      this.curStage = curStage;
      this.awards = awards;
    }

    public FamAskBatchRe()
    {
      awards = Award.create();
    }

    public void reset()
    {
      ret = 0;
      curStage = 0;
      // awards is reset in place, which relies on awards being set, as the parameterless
      // constructor and init ensure.
      awards.reset();
    }

    public void assign(ref FamAskBatchRe b)
    {
      ret = b.ret;
      curStage = b.curStage;
      awards.assign(ref b.awards);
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
      awards = Award.create();
    }

    public static FamAskBatchRe create()
    {
      FamAskBatchRe a = new FamAskBatchRe();
      return a;
    }

    public OctetsStream marshal(OctetsStream s)
    {
      if (ret != 0)
      {
        s.marshal1(4).marshal(ret);
      }

      if (curStage != 0)
      {
        s.marshal1(8).marshal(curStage);
      }

      // The length is saved so that an Award producing only its terminator can be removed again.
      // The tag plus the terminator is 2 bytes, below 3, so resize(i) drops both.
      int i = s.size();
      awards.marshal(s.marshal1(14));
      if (s.size() - i < 3)
      {
        s.resize(i);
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
          curStage = s.unmarshalInt(role3);
          break;
        case 3:
          s.unmarshalBean(awards, role3);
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
