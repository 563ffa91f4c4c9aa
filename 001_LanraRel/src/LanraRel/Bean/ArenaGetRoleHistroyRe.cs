/*
 * Carries a list of ArenaChallengeHistory records and streams it as one container field. marshal
 * writes a two-byte tag, the element count and each record. unmarshal validates the container type
 * and the element subtype, then rebuilds the list from fresh records, capping its initial
 * capacity. Unknown ids are skipped, and a zero byte ends the bean.
 */
using System.Collections.Generic;
namespace LanraRel.Bean
{
    public class ArenaGetRoleHistroyRe : IBean {
      public const int BEAN_TYPE = 394;
      public int pIndex = 0;
      public List<ArenaChallengeHistory> histroys = null;
      /// <summary>
      /// The records are copied into a new list by reference; a null collection leaves it empty.
      /// </summary>
      public ArenaGetRoleHistroyRe(ICollection<ArenaChallengeHistory> histroys) {
          this.histroys = new List<ArenaChallengeHistory>();
          if (histroys != null)
              this.histroys.AddRange(histroys);
      }
      public ArenaGetRoleHistroyRe() {
          histroys = new List<ArenaChallengeHistory>();
      }
      public void reset() {
          histroys.Clear();
      }
      /// <summary>
      /// Since ArenaChallengeHistory is a class, the records are shared with b, not duplicated.
      /// </summary>
      public void assign(ref ArenaGetRoleHistroyRe b) {
          this.histroys.Clear();
          if (b.histroys != null)
              this.histroys.AddRange(b.histroys);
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
          return 10240;
      }
      public void init() {
          this.histroys = new List<ArenaChallengeHistory>();
      }
      public static ArenaGetRoleHistroyRe create() {
          ArenaGetRoleHistroyRe instance = new ArenaGetRoleHistroyRe();
          return instance;
      }
      public OctetsStream marshal(OctetsStream s) {
          int _size;
          if (this.histroys != null && this.histroys.Count > 0) {
              // The list tag is written only when the list has items; 1794 splits into 0x07 (id 1,
              // type 3) and the subtype byte 0x02 that case 1 reads next.
              s.marshal2(1794).marshalUInt(this.histroys.Count);
              for (_size = 0; _size < this.histroys.Count; _size++)
                  s.marshal(this.histroys[_size]);
          }
          if (this.pIndex != 0)
              s.marshal1(248).marshal(this.pIndex);
          return s.marshal1(0);
      }
      public OctetsStream unmarshal(OctetsStream s) {
          // A new empty list replaces the old one, so histroys holds only what this stream
          // carries.
          this.init();
          for (;;){
              int idx = s.unmarshalUInt1();
              int ty = idx & 3;
              switch (idx >> 2) {
          case 0:
              return s;
          case 1:
              this.histroys.Clear();
              // Any type other than 3 means the id does not hold a container here, so its value is
              // skipped and the list stays empty.
              if (ty != 3) {
          s.unmarshalSkipVar(ty);
          break;
              }
              ty = s.unmarshalUInt1();
              if (ty >> 3 != 0) {
          s.unmarshalSkipVarSub(ty);
          break;
              }
              ty &= 7;
              int _sz_0 = s.unmarshalUInt();
              // For example, a count of 10 sets capacity 10, while 70000 sets 65536 and lets the
              // list grow past it.
              this.histroys.Capacity = _sz_0 < 65536 ? _sz_0 : 65536;
              for (; _sz_0 > 0; _sz_0--) {
          this.histroys.Add(s.unmarshalBeanKV(ArenaChallengeHistory.create(), ty));
              }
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
