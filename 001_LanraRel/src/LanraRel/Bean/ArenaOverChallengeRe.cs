/*
 * Answers a challenge end with a ret code and a bestAward amount. It writes each under ids 1 and 2
 * when nonzero, then pIndex under id 62 and a zero end byte. unmarshal reads ret as an int and
 * bestAward as a long.
 */
namespace LanraRel.Bean
{
    public class ArenaOverChallengeRe : IBean {
      public const int BEAN_TYPE = 402;
      public int pIndex = 0;
      public int ret = 0;
      public long bestAward = 0;
      public ArenaOverChallengeRe(int ret, long bestAward) {
          this.ret = ret;
          this.bestAward = bestAward;
      }
      public ArenaOverChallengeRe() {
      }
      public void reset() {
          ret = 0;
          bestAward = 0;
      }
      public void assign(ref ArenaOverChallengeRe b) {
          this.ret = b.ret;
          this.bestAward = b.bestAward;
      }
      public int Type() {
          return BEAN_TYPE;
      }
      public int reType() {
        return 0;
      }
      public int initSize() {
         return 64;
      }
      public int getPIndex() {
          return this.pIndex;
      }
      public void setPIndex(int pIndex) {
          this.pIndex = pIndex;
      }
      public int maxSize() {
          return 1024;
      }
      public void init() {
      }
      public static ArenaOverChallengeRe create() {
          ArenaOverChallengeRe instance = new ArenaOverChallengeRe();
          return instance;
      }
      /// <summary>
      /// With both values zero and pIndex 0, the encoding is just the zero end byte.
      /// </summary>
      public OctetsStream marshal(OctetsStream s) {
          if (this.ret != 0)
              s.marshal1(4).marshal(this.ret);
          if (this.bestAward != 0)
              s.marshal1(8).marshal(this.bestAward);
          if (this.pIndex != 0)
              s.marshal1(248).marshal(this.pIndex);
          return s.marshal1(0);
      }
      /// <summary>
      /// init is empty, so fields missing from the stream keep their earlier values.
      /// </summary>
      public OctetsStream unmarshal(OctetsStream s) {
          this.init();
          for (;;){
              int idx = s.unmarshalUInt1();
              int ty = idx & 3;
              switch (idx >> 2) {
          case 0:
              return s;
          case 1:
              this.ret = s.unmarshalInt(ty);
              break;
          case 2:
              this.bestAward = s.unmarshalLong(ty);
              break;
          case 62:
              this.pIndex = s.unmarshalInt(ty);
              break;
          default:
              s.unmarshalSkipVar(ty);
              break;
                }
          }
      }
    }
}
