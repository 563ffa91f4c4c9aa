/*
 * Holds one arena challenger entry (rank, rivalRid, rival role info and fc) and serialises it with
 * the same tag scheme as the other beans: each tag is id << 2 | type, and a zero byte ends the
 * bean. Zero scalars are not written, and rivalInfo is dropped when it marshals to nothing but its
 * tag and end byte. unmarshal loops over tags, skipping unknown ids by their type, until it reads
 * the zero byte.
 */
namespace LanraRel.Bean
{
    public class ArenaChallengerfo : IBean {
      public const int BEAN_TYPE = 405;
      public int pIndex = 0;
      public int rank = 0;
      public long rivalRid = 0;
      public RoleInfo rivalInfo = null;
      public long fc = 0;
      /// <summary>
      /// Unlike the other fields, a null rivalInfo is replaced with a fresh bean, so later reset
      /// and marshal calls can dereference it.
      /// </summary>
      public ArenaChallengerfo(int rank, long rivalRid, RoleInfo rivalInfo, long fc) {
          this.rank = rank;
          this.rivalRid = rivalRid;
          this.rivalInfo = rivalInfo ?? RoleInfo.create();
          this.fc = fc;
      }
      public ArenaChallengerfo() {
          rivalInfo = RoleInfo.create();
      }
      /// <summary>
      /// pIndex is left unchanged here and by assign.
      /// </summary>
      public void reset() {
          rank = 0;
          rivalRid = 0;
          rivalInfo.reset();
          fc = 0;
      }
      public void assign(ref ArenaChallengerfo b) {
          this.rank = b.rank;
          this.rivalRid = b.rivalRid;
          this.rivalInfo.assign(ref b.rivalInfo);
          this.fc = b.fc;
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
          this.rivalInfo = RoleInfo.create();
      }
      public static ArenaChallengerfo create() {
          ArenaChallengerfo instance = new ArenaChallengerfo();
          return instance;
      }
      public OctetsStream marshal(OctetsStream s) {
          int pos;
          // Tag 4 is id 1 with type 0, and tag 8 is id 2 with type 0; ints and longs share that
          // type code.
          if (this.rank != 0)
              s.marshal1(4).marshal(this.rank);
          if (this.rivalRid != 0)
              s.marshal1(8).marshal(this.rivalRid);
          pos = s.size();
          // Tag 14 is id 3 with type 2 (3 << 2 | 2), matching case 3 in unmarshal.
          this.rivalInfo.marshal(s.marshal1(14));
          if (s.size() - pos < 3) s.resize(pos);
          if (this.fc != 0)
              s.marshal1(16).marshal(this.fc);
          if (this.pIndex != 0)
              s.marshal1(248).marshal(this.pIndex);
          return s.marshal1(0);
      }
      public OctetsStream unmarshal(OctetsStream s) {
          // Only rivalInfo is rebuilt; rank, rivalRid, fc and pIndex keep their prior values
          // unless the stream carries them.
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
              this.rivalRid = s.unmarshalLong(ty);
              break;
          case 3:
              s.unmarshalBean(this.rivalInfo, ty);
              break;
          case 4:
              this.fc = s.unmarshalLong(ty);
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
