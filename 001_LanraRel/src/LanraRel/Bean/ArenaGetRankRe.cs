/*
 * Carries a list of ArenaRoleRankInfo entries along with selfRank, successNum and failNum, and
 * encodes them with the shared tag scheme. The list is written as one container tag, a subtype
 * byte, a count and then each element. unmarshal checks both the tag type and the subtype before
 * reading elements, and skips the field when either does not match. Scalars are omitted when zero,
 * and every bean ends with a zero byte.
 */
using System.Collections.Generic;
namespace LanraRel.Bean
{
    public class ArenaGetRankRe : IBean {
      public const int BEAN_TYPE = 396;
      public int pIndex = 0;
      public List<ArenaRoleRankInfo> ranks = null;
      public int selfRank = 0;
      public int successNum = 0;
      public int failNum = 0;
      /// <summary>
      /// Copies the collection's elements into a new list, so later changes to the caller's
      /// collection do not affect ranks; a null collection gives an empty list.
      /// </summary>
      public ArenaGetRankRe(ICollection<ArenaRoleRankInfo> ranks, int selfRank, int successNum, int failNum) {
          this.ranks = new List<ArenaRoleRankInfo>();
          if (ranks != null)
              this.ranks.AddRange(ranks);
          this.selfRank = selfRank;
          this.successNum = successNum;
          this.failNum = failNum;
      }
      public ArenaGetRankRe() {
          ranks = new List<ArenaRoleRankInfo>();
      }
      public void reset() {
          ranks.Clear();
          selfRank = 0;
          successNum = 0;
          failNum = 0;
      }
      /// <summary>
      /// Copies b's element references into this list after clearing it, so both beans then hold
      /// the same element objects.
      /// </summary>
      public void assign(ref ArenaGetRankRe b) {
          this.ranks.Clear();
          if (b.ranks != null)
              this.ranks.AddRange(b.ranks);
          this.selfRank = b.selfRank;
          this.successNum = b.successNum;
          this.failNum = b.failNum;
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
          this.ranks = new List<ArenaRoleRankInfo>();
      }
      public static ArenaGetRankRe create() {
          ArenaGetRankRe instance = new ArenaGetRankRe();
          return instance;
      }
      public OctetsStream marshal(OctetsStream s) {
          int _size;
          // An empty list writes nothing, which unmarshal reads back as an empty list because init
          // creates one.
          if (this.ranks != null && this.ranks.Count > 0) {
              // As case 1 reads it, 1794 (0x0702) gives the byte 0x07, id 1 with container type 3,
              // followed by the subtype byte 0x02 that names the element type.
              s.marshal2(1794).marshalUInt(this.ranks.Count);
              for (_size = 0; _size < this.ranks.Count; _size++)
                  s.marshal(this.ranks[_size]);
          }
          if (this.selfRank != 0)
              s.marshal1(8).marshal(this.selfRank);
          if (this.successNum != 0)
              s.marshal1(12).marshal(this.successNum);
          if (this.failNum != 0)
              s.marshal1(16).marshal(this.failNum);
          if (this.pIndex != 0)
              s.marshal1(248).marshal(this.pIndex);
          return s.marshal1(0);
      }
      public OctetsStream unmarshal(OctetsStream s) {
          this.init();
          for (;;){
              int idx = s.unmarshalUInt1();
              int ty = idx & 3;
              switch (idx >> 2) {
          case 0:
              return s;
          case 1:
              this.ranks.Clear();
              if (ty != 3) {
          s.unmarshalSkipVar(ty);
          break;
              }
              // The byte after a type-3 tag gives the element subtype; any bit above the low three
              // sends the field to unmarshalSkipVarSub instead.
              ty = s.unmarshalUInt1();
              if (ty >> 3 != 0) {
          s.unmarshalSkipVarSub(ty);
          break;
              }
              ty &= 7;
              int _sz_0 = s.unmarshalUInt();
              // Capacity is capped at 65536 so a large count does not preallocate beyond that; a
              // count of 100000 still adds all 100000 elements, and the list grows as it goes.
              this.ranks.Capacity = _sz_0 < 65536 ? _sz_0 : 65536;
              for (; _sz_0 > 0; _sz_0--) {
          // Each element is a fresh bean read with the subtype taken from the low three bits.
          this.ranks.Add(s.unmarshalBeanKV(ArenaRoleRankInfo.create(), ty));
              }
              break;
          case 2:
              this.selfRank = s.unmarshalInt(ty);
              break;
          case 3:
              this.successNum = s.unmarshalInt(ty);
              break;
          case 4:
              this.failNum = s.unmarshalInt(ty);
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
