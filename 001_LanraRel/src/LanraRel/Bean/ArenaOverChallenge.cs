/*
 * Reports the end of an arena challenge (result code, rivalRid, rivalRank and a FightTotalDetails
 * bean) and encodes it with the shared tag scheme. Zero scalars are omitted, and fightDetails is
 * dropped when it encodes to under 3 bytes. unmarshal rebuilds fightDetails via init before
 * reading, then fills fields by id until a zero byte.
 */
namespace LanraRel.Bean
{
    public class ArenaOverChallenge : IBean {
      public const int BEAN_TYPE = 401;
      public int pIndex = 0;
      public int result = 0;
      public long rivalRid = 0;
      public int rivalRank = 0;
      public FightTotalDetails fightDetails = null;
      /// <summary>
      /// A null fightDetails is replaced with a fresh bean, so reset and marshal can always
      /// dereference it.
      /// </summary>
      public ArenaOverChallenge(int result, long rivalRid, int rivalRank, FightTotalDetails fightDetails) {
          this.result = result;
          this.rivalRid = rivalRid;
          this.rivalRank = rivalRank;
          this.fightDetails = fightDetails ?? FightTotalDetails.create();
      }
      public ArenaOverChallenge() {
          fightDetails = FightTotalDetails.create();
      }
      public void reset() {
          result = 0;
          rivalRid = 0;
          rivalRank = 0;
          fightDetails.reset();
      }
      /// <summary>
      /// fightDetails is filled from b's bean instead of sharing it; pIndex is not copied.
      /// </summary>
      public void assign(ref ArenaOverChallenge b) {
          this.result = b.result;
          this.rivalRid = b.rivalRid;
          this.rivalRank = b.rivalRank;
          this.fightDetails.assign(ref b.fightDetails);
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
          this.fightDetails = FightTotalDetails.create();
      }
      public static ArenaOverChallenge create() {
          ArenaOverChallenge instance = new ArenaOverChallenge();
          return instance;
      }
      public OctetsStream marshal(OctetsStream s) {
          int pos;
          if (this.result != 0)
              s.marshal1(4).marshal(this.result);
          if (this.rivalRid != 0)
              s.marshal1(8).marshal(this.rivalRid);
          if (this.rivalRank != 0)
              s.marshal1(12).marshal(this.rivalRank);
          pos = s.size();
          // Tag 122 is id 30 with type 2 (30 << 2 | 2), matching case 30 below; ids 4 to 29 are
          // unused here.
          this.fightDetails.marshal(s.marshal1(122));
          // A default fightDetails writes only its tag and end byte, which fails the 3-byte check,
          // so the field is removed.
          if (s.size() - pos < 3) s.resize(pos);
          if (this.pIndex != 0)
              s.marshal1(248).marshal(this.pIndex);
          return s.marshal1(0);
      }
      public OctetsStream unmarshal(OctetsStream s) {
          // result, rivalRid, rivalRank and pIndex are not reset here and keep their old values
          // when missing from the stream.
          this.init();
          for (;;){
              int idx = s.unmarshalUInt1();
              int ty = idx & 3;
              switch (idx >> 2) {
          case 0:
              return s;
          case 1:
              this.result = s.unmarshalInt(ty);
              break;
          case 2:
              this.rivalRid = s.unmarshalLong(ty);
              break;
          case 3:
              this.rivalRank = s.unmarshalInt(ty);
              break;
          case 30:
              s.unmarshalBean(this.fightDetails, ty);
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
