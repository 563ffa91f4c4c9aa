/*
 * Holds one arena challenge record (a fight history entry, the rival's role info and rivalFC) and
 * converts it to and from an OctetsStream. marshal writes each non-default field behind a one-byte
 * tag: the upper bits are the field id and the low two bits are the value type. It ends with a
 * zero byte. unmarshal reads tags until that zero byte and fills whichever field the id selects.
 * The parameterless constructor and create() allocate the two nested beans that reset, assign and
 * marshal dereference.
 */
namespace LanraRel.Bean
{
    public class ArenaChallengeHistory : IBean {
      public const int BEAN_TYPE = 403;
      public int pIndex = 0;
      public RoleArenaFightHistory challengeInfo = null;
      public RoleInfo rivalInfo = null;
      public long rivalFC = 0;
      /// <summary>
      /// Both references are stored as given, with no null substitution, so callers must pass
      /// non-null beans before reset, assign or marshal run.
      /// </summary>
      public ArenaChallengeHistory(RoleArenaFightHistory challengeInfo, RoleInfo rivalInfo, long rivalFC) {
          this.challengeInfo = challengeInfo;
          this.rivalInfo = rivalInfo;
          this.rivalFC = rivalFC;
      }
      public ArenaChallengeHistory() {
          challengeInfo = RoleArenaFightHistory.create();
          rivalInfo = RoleInfo.create();
      }
      public void reset() {
          challengeInfo.reset();
          rivalInfo.reset();
          rivalFC = 0;
      }
      /// <summary>
      /// Copies field by field into this instance's own nested beans rather than sharing b's
      /// objects; pIndex is not copied.
      /// </summary>
      public void assign(ref ArenaChallengeHistory b) {
          this.challengeInfo.assign(ref b.challengeInfo);
          this.rivalInfo.assign(ref b.rivalInfo);
          this.rivalFC = b.rivalFC;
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
          this.challengeInfo = RoleArenaFightHistory.create();
          this.rivalInfo = RoleInfo.create();
      }
      public static ArenaChallengeHistory create() {
          ArenaChallengeHistory instance = new ArenaChallengeHistory();
          return instance;
      }
      public OctetsStream marshal(OctetsStream s) {
          int pos;
          pos = s.size();
          // Tag 6 is id 1 with type 2, the nested-bean type that unmarshal hands to unmarshalBean.
          this.challengeInfo.marshal(s.marshal1(6));
          // A nested bean holding only defaults adds just its tag and its zero end byte, fewer
          // than 3 bytes, so the stream is cut back to pos and the field is left out entirely.
          if (s.size() - pos < 3) s.resize(pos);
          pos = s.size();
          this.rivalInfo.marshal(s.marshal1(10));
          if (s.size() - pos < 3) s.resize(pos);
          // Zero values are never written; a reader that sees no id-3 tag keeps rivalFC at its
          // default.
          if (this.rivalFC != 0)
              s.marshal1(12).marshal(this.rivalFC);
          // Tag 248 is id 62 (248 >> 2) with type 0; this is the id that unmarshal routes to
          // pIndex.
          if (this.pIndex != 0)
              s.marshal1(248).marshal(this.pIndex);
          return s.marshal1(0);
      }
      public OctetsStream unmarshal(OctetsStream s) {
          // init only replaces the nested beans, so rivalFC and pIndex keep their earlier values
          // when their tags are absent from the stream.
          this.init();
          for (;;){
              int idx = s.unmarshalUInt1();
              int ty = idx & 3;
              switch (idx >> 2) {
          case 0:
              return s;
          case 1:
              s.unmarshalBean(this.challengeInfo, ty);
              break;
          case 2:
              s.unmarshalBean(this.rivalInfo, ty);
              break;
          case 3:
              this.rivalFC = s.unmarshalLong(ty);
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
