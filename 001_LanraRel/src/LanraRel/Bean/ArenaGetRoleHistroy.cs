/*
 * A request bean with no payload except pIndex. It writes pIndex under id 62 only when pIndex is
 * nonzero and always closes with a zero byte. The reader ignores every other id, using the tag
 * type to skip its value.
 */
namespace LanraRel.Bean
{
    public class ArenaGetRoleHistroy : IBean {
      public const int BEAN_TYPE = 393;
      public int pIndex = 0;
      public ArenaGetRoleHistroy() {
      }
      public void reset() {
      }
      /// <summary>
      /// Empty, like reset; pIndex is not copied.
      /// </summary>
      public void assign(ref ArenaGetRoleHistroy b) {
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
      public static ArenaGetRoleHistroy create() {
          ArenaGetRoleHistroy instance = new ArenaGetRoleHistroy();
          return instance;
      }
      /// <summary>
      /// With pIndex 0 the whole encoding is the single zero end byte.
      /// </summary>
      public OctetsStream marshal(OctetsStream s) {
          if (this.pIndex != 0)
              s.marshal1(248).marshal(this.pIndex);
          return s.marshal1(0);
      }
      /// <summary>
      /// init has nothing to rebuild here, so an absent id 62 leaves pIndex as it was.
      /// </summary>
      public OctetsStream unmarshal(OctetsStream s) {
          this.init();
          for (;;){
              int idx = s.unmarshalUInt1();
              int ty = idx & 3;
              switch (idx >> 2) {
          case 0:
              return s;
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
