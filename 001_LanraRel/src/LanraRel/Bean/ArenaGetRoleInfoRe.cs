/*
 * Carries a role's arena statistics as nine scalar fields plus pIndex, and encodes them with the
 * shared tag scheme. marshal gives the fields ids 1 through 9 in declaration order, each with type
 * 0, skips any that are zero and ends with a zero byte. unmarshal maps each id back to its field,
 * reading ints or longs as the field requires, and skips ids it does not know.
 */
namespace LanraRel.Bean
{
    public class ArenaGetRoleInfoRe : IBean {
      public const int BEAN_TYPE = 392;
      public int pIndex = 0;
      public int rank = 0;
      public int streakTimes = 0;
      public int streakMaxTimes = 0;
      public long successMS = 0;
      public int successNum = 0;
      public int failNum = 0;
      public int firstFight = 0;
      public long fightLeftMS = 0;
      public int bestRank = 0;
      /// <summary>
      /// Every value is stored as passed; pIndex stays 0 until setPIndex is called.
      /// </summary>
      public ArenaGetRoleInfoRe(int rank, int streakTimes, int streakMaxTimes, long successMS, int successNum, int failNum, int firstFight, long fightLeftMS, int bestRank) {
          this.rank = rank;
          this.streakTimes = streakTimes;
          this.streakMaxTimes = streakMaxTimes;
          this.successMS = successMS;
          this.successNum = successNum;
          this.failNum = failNum;
          this.firstFight = firstFight;
          this.fightLeftMS = fightLeftMS;
          this.bestRank = bestRank;
      }
      public ArenaGetRoleInfoRe() {
      }
      /// <summary>
      /// Zeroes all nine statistics but leaves pIndex as it is.
      /// </summary>
      public void reset() {
          rank = 0;
          streakTimes = 0;
          streakMaxTimes = 0;
          successMS = 0;
          successNum = 0;
          failNum = 0;
          firstFight = 0;
          fightLeftMS = 0;
          bestRank = 0;
      }
      public void assign(ref ArenaGetRoleInfoRe b) {
          this.rank = b.rank;
          this.streakTimes = b.streakTimes;
          this.streakMaxTimes = b.streakMaxTimes;
          this.successMS = b.successMS;
          this.successNum = b.successNum;
          this.failNum = b.failNum;
          this.firstFight = b.firstFight;
          this.fightLeftMS = b.fightLeftMS;
          this.bestRank = b.bestRank;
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
      public static ArenaGetRoleInfoRe create() {
          ArenaGetRoleInfoRe instance = new ArenaGetRoleInfoRe();
          return instance;
      }
      public OctetsStream marshal(OctetsStream s) {
          // Each tag is the field id shifted left by 2 with type 0; for example, rank is 4 (1 <<
          // 2) and bestRank is 36 (9 << 2).
          if (this.rank != 0)
              s.marshal1(4).marshal(this.rank);
          if (this.streakTimes != 0)
              s.marshal1(8).marshal(this.streakTimes);
          if (this.streakMaxTimes != 0)
              s.marshal1(12).marshal(this.streakMaxTimes);
          // successMS is a long but uses the same type 0 as the ints; the reader chooses
          // unmarshalLong by id, not by type.
          if (this.successMS != 0)
              s.marshal1(16).marshal(this.successMS);
          if (this.successNum != 0)
              s.marshal1(20).marshal(this.successNum);
          if (this.failNum != 0)
              s.marshal1(24).marshal(this.failNum);
          if (this.firstFight != 0)
              s.marshal1(28).marshal(this.firstFight);
          if (this.fightLeftMS != 0)
              s.marshal1(32).marshal(this.fightLeftMS);
          if (this.bestRank != 0)
              s.marshal1(36).marshal(this.bestRank);
          // pIndex sits at id 62, well above the statistic ids, so adding statistics up to id 61
          // does not collide with it.
          if (this.pIndex != 0)
              s.marshal1(248).marshal(this.pIndex);
          return s.marshal1(0);
      }
      public OctetsStream unmarshal(OctetsStream s) {
          // init is empty, so reusing an instance keeps any statistic the stream leaves out; call
          // reset first to start from zeros.
          this.init();
          for (;;){
              int idx = s.unmarshalUInt1();
              int ty = idx & 3;
              switch (idx >> 2) {
          case 0:
              return s;
          case 1:
              this.rank = s.unmarshalInt(ty);
              break;
          case 2:
              this.streakTimes = s.unmarshalInt(ty);
              break;
          case 3:
              this.streakMaxTimes = s.unmarshalInt(ty);
              break;
          case 4:
              this.successMS = s.unmarshalLong(ty);
              break;
          case 5:
              this.successNum = s.unmarshalInt(ty);
              break;
          case 6:
              this.failNum = s.unmarshalInt(ty);
              break;
          case 7:
              this.firstFight = s.unmarshalInt(ty);
              break;
          case 8:
              // fightLeftMS is read as a long, like successMS.
              this.fightLeftMS = s.unmarshalLong(ty);
              break;
          case 9:
              this.bestRank = s.unmarshalInt(ty);
              break;
          case 62:
              this.pIndex = s.unmarshalInt(ty);
              break;
          default:
              // An unrecognised id, such as 10, has its value skipped by type, and the loop
              // continues with the next tag.
              s.unmarshalSkipVar(ty);
              break;
                }
          }
      }
    }
}
