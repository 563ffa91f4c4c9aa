/*
 * Carries a stage index and a difficulty as tagged int fields: tag 4 for field 1, 8 for field 2
 * and 248 for pIndex as field 62. Each is written only when nonzero, followed by a 0 terminator.
 * unmarshal loops over tags, splits each into id (i >> 2) and kind (i & 3), stores known ids and
 * skips the others by their kind.
 */
#pragma warning disable 109
namespace LanraRel.Bean
{
  public class ExpeditionStartFight : IBean
  {
    public const int BEAN_TYPE = 493;
    public int pIndex;
    public int stageIndex;
    public int difficulty;

    public ExpeditionStartFight(int stageIndex, int difficulty)
    {
      this.stageIndex = stageIndex;
      this.difficulty = difficulty;
    }

    public ExpeditionStartFight()
    {
    }

    public void reset()
    {
      stageIndex = 0;
      difficulty = 0;
    }

    public void assign(ref ExpeditionStartFight b)
    {
      stageIndex = b.stageIndex;
      difficulty = b.difficulty;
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

    public static ExpeditionStartFight create()
    {
      ExpeditionStartFight a = new ExpeditionStartFight();
      return a;
    }

    public OctetsStream marshal(OctetsStream s)
    {
      if (stageIndex != 0)
      {
        s.marshal1(4).marshal(stageIndex);
      }

      if (difficulty != 0)
      {
        s.marshal1(8).marshal(difficulty);
      }

      if (pIndex != 0)
      {
        s.marshal1(248).marshal(pIndex);
      }

      return s.marshal1(0);
    }

    public OctetsStream unmarshal(OctetsStream s)
    {
      // init is empty here, so an int field absent from the stream keeps the value it held before
      // the call. A zero value is never written by marshal, so it always arrives as absent.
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
          stageIndex = s.unmarshalInt(role3);
          break;
        case 2:
          difficulty = s.unmarshalInt(role3);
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
