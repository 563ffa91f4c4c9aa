/*
 * Carries two lists of BasicFriendInfo, under ids 1 and 2, and encodes each as a container field
 * only when it is non-empty. Each container is a two-byte tag, the count and the elements.
 * unmarshal first replaces both lists with empty ones, then for each container tag checks the type
 * and subtype, caps the initial capacity and reads fresh elements. Unknown ids are skipped, and a
 * zero byte ends the bean.
 */
using System.Collections.Generic;
namespace LanraRel.Bean
{
    public class ArenaRandomFriendRe : IBean {
      public const int BEAN_TYPE = 409;
      public int pIndex = 0;
      public List<BasicFriendInfo> areanFriendInfos = null;
      public List<BasicFriendInfo> friendInfos = null;
      /// <summary>
      /// Each collection is copied into its own new list; a null argument yields an empty list for
      /// that field.
      /// </summary>
      public ArenaRandomFriendRe(ICollection<BasicFriendInfo> areanFriendInfos, ICollection<BasicFriendInfo> friendInfos) {
          this.areanFriendInfos = new List<BasicFriendInfo>();
          if (areanFriendInfos != null)
              this.areanFriendInfos.AddRange(areanFriendInfos);
          this.friendInfos = new List<BasicFriendInfo>();
          if (friendInfos != null)
              this.friendInfos.AddRange(friendInfos);
      }
      public ArenaRandomFriendRe() {
          areanFriendInfos = new List<BasicFriendInfo>();
          friendInfos = new List<BasicFriendInfo>();
      }
      public void reset() {
          areanFriendInfos.Clear();
          friendInfos.Clear();
      }
      /// <summary>
      /// The two lists are cleared and refilled independently, so a null list in b leaves the
      /// matching list here empty.
      /// </summary>
      public void assign(ref ArenaRandomFriendRe b) {
          this.areanFriendInfos.Clear();
          if (b.areanFriendInfos != null)
              this.areanFriendInfos.AddRange(b.areanFriendInfos);
          this.friendInfos.Clear();
          if (b.friendInfos != null)
              this.friendInfos.AddRange(b.friendInfos);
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
          this.areanFriendInfos = new List<BasicFriendInfo>();
          this.friendInfos = new List<BasicFriendInfo>();
      }
      public static ArenaRandomFriendRe create() {
          ArenaRandomFriendRe instance = new ArenaRandomFriendRe();
          return instance;
      }
      public OctetsStream marshal(OctetsStream s) {
          int _size;
          if (this.areanFriendInfos != null && this.areanFriendInfos.Count > 0) {
              // 1794 splits into 0x07 (id 1, type 3) and the subtype byte 0x02, matching case 1 in
              // unmarshal.
              s.marshal2(1794).marshalUInt(this.areanFriendInfos.Count);
              for (_size = 0; _size < this.areanFriendInfos.Count; _size++)
                  s.marshal(this.areanFriendInfos[_size]);
          }
          if (this.friendInfos != null && this.friendInfos.Count > 0) {
              // 2818 is 0x0B02, which gives 0x0B (id 2, type 3) and the same subtype 0x02; only
              // the id differs from the first list.
              s.marshal2(2818).marshalUInt(this.friendInfos.Count);
              for (_size = 0; _size < this.friendInfos.Count; _size++)
                  s.marshal(this.friendInfos[_size]);
          }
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
              this.areanFriendInfos.Clear();
              // A non-container type for this id is skipped, and the list is left empty.
              if (ty != 3) {
          s.unmarshalSkipVar(ty);
          break;
              }
              // The subtype byte must have nothing above its low three bits; otherwise
              // unmarshalSkipVarSub consumes the field.
              ty = s.unmarshalUInt1();
              if (ty >> 3 != 0) {
          s.unmarshalSkipVarSub(ty);
          break;
              }
              ty &= 7;
              int _sz_0 = s.unmarshalUInt();
              // Capacity stops at 65536 however large the count, but the loop still reads the full
              // count.
              this.areanFriendInfos.Capacity = _sz_0 < 65536 ? _sz_0 : 65536;
              for (; _sz_0 > 0; _sz_0--) {
          // Each element is a new BasicFriendInfo read with the element subtype.
          this.areanFriendInfos.Add(s.unmarshalBeanKV(BasicFriendInfo.create(), ty));
              }
              break;
          case 2:
              this.friendInfos.Clear();
              // Same checks as case 1, applied to the second list.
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
              int _sz_1 = s.unmarshalUInt();
              // A count of 0 sets capacity 0 and reads no elements.
              this.friendInfos.Capacity = _sz_1 < 65536 ? _sz_1 : 65536;
              for (; _sz_1 > 0; _sz_1--) {
          this.friendInfos.Add(s.unmarshalBeanKV(BasicFriendInfo.create(), ty));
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
