/*
 * Bundles reward amounts (gold, diamond, exp and other integer counters), four lists of nested
 * beans and an award id, and encodes them in the tagged format of the other beans. Scalar fields
 * are written with a one-byte header only when non-zero. Each non-empty list gets a two-byte
 * header, a count and its elements in order. unmarshal calls init to give each list a fresh
 * instance, then decodes every list element through unmarshalBeanKV into a new object from the
 * element type's create().
 */
namespace LanraRel.Bean
{
  public class Award : IBean
  {
    public const int BEAN_TYPE = 2147287126;
    
    public int pIndex;
    
    public int gold;
    
    public int diamond;
    
    public int exp;
    
    public System.Collections.Generic.List<DropItemInfo> items;
    
    public int arean;
    
    public int guildContribution;
    
    public int shelfPieces;
    
    public int tiLi;
    
    public int taskPoint;
    
    public System.Collections.Generic.List<BagItem> bagItems;
    
    public System.Collections.Generic.List<Item> itemInstances;
    
    public int awardId;
    
    public System.Collections.Generic.List<Award> exAwards;

    
    /// <summary>
    /// Every list field gets its own new List and the argument's elements are appended, so later
    /// changes to the caller's collection do not alter this award; a null argument leaves that list
    /// empty.
    /// </summary>
    public Award ( int gold, int diamond, int exp, System.Collections.Generic.ICollection<DropItemInfo> items, int arean, int guildContribution, int shelfPieces, int tiLi, int taskPoint, System.Collections.Generic.ICollection<BagItem> bagItems, System.Collections.Generic.ICollection<Item> itemInstances, int awardId, System.Collections.Generic.ICollection<Award> exAwards ) 
    {
      this.gold = gold;
      this.diamond = diamond;
      this.exp = exp;
      this.items = new System.Collections.Generic.List<DropItemInfo>();
      if ( items != null ) {
        this.items.AddRange(items);
      }
      this.arean = arean;
      this.guildContribution = guildContribution;
      this.shelfPieces = shelfPieces;
      this.tiLi = tiLi;
      this.taskPoint = taskPoint;
      this.bagItems = new System.Collections.Generic.List<BagItem>();
      if ( bagItems != null ) {
        this.bagItems.AddRange(bagItems);
      }
      this.itemInstances = new System.Collections.Generic.List<Item>();
      if ( itemInstances != null ) {
        this.itemInstances.AddRange(itemInstances);
      }
      this.awardId = awardId;
      this.exAwards = new System.Collections.Generic.List<Award>();
      if ( exAwards != null ) {
        this.exAwards.AddRange(exAwards);
      }
    }
    
    public Award () 
    {
      items = new System.Collections.Generic.List<DropItemInfo>();
      bagItems = new System.Collections.Generic.List<BagItem>();
      itemInstances = new System.Collections.Generic.List<Item>();
      exAwards = new System.Collections.Generic.List<Award>();
    }
    
    /// <summary>
    /// Clears the existing lists in place, whereas init replaces them, so other code holding these
    /// list references sees them emptied too; pIndex is untouched.
    /// </summary>
    public void reset() 
    {
      gold = 0;
      diamond = 0;
      exp = 0;
      items.Clear();
      arean = 0;
      guildContribution = 0;
      shelfPieces = 0;
      tiLi = 0;
      taskPoint = 0;
      bagItems.Clear();
      itemInstances.Clear();
      awardId = 0;
      exAwards.Clear();
    }
    
    /// <summary>
    /// Copies the scalars and appends b's entries into this award's own lists; the lists are
    /// distinct but the entries are not deep-copied. A null list in b leaves the matching list
    /// empty.
    /// </summary>
    public void assign( ref Award b )
    {
      gold = b.gold;
      diamond = b.diamond;
      exp = b.exp;
      items.Clear();
      if ( null != b.items ) {
        items.AddRange(b.items);
      }
      arean = b.arean;
      guildContribution = b.guildContribution;
      shelfPieces = b.shelfPieces;
      tiLi = b.tiLi;
      taskPoint = b.taskPoint;
      bagItems.Clear();
      if ( null != b.bagItems ) {
        bagItems.AddRange(b.bagItems);
      }
      itemInstances.Clear();
      if ( null != b.itemInstances ) {
        itemInstances.AddRange(b.itemInstances);
      }
      awardId = b.awardId;
      exAwards.Clear();
      if ( null != b.exAwards ) {
        exAwards.AddRange(b.exAwards);
      }
    }
    
    public int Type()
    {
      return BEAN_TYPE;
    }
    
    public int reType (){
      return 0;
    }
    
    public int initSize (){
      return 64;
    }
    
    public int getPIndex() {
      return pIndex;
    }
    
    public void setPIndex( int pIndex ) {
      this.pIndex = pIndex;
    }

    
    public int maxSize() {
      return 2048;
    }

    
    /// <summary>
    /// Replaces each list with a new one instead of clearing it, so a list reference obtained
    /// before unmarshal is not modified by decoding.
    /// </summary>
    public void init (){
      items = new System.Collections.Generic.List<DropItemInfo>();
      bagItems = new System.Collections.Generic.List<BagItem>();
      itemInstances = new System.Collections.Generic.List<Item>();
      exAwards = new System.Collections.Generic.List<Award>();
    }
    
    public static Award create() 
    {
      Award _o_ = new Award();
      return _o_;
    }

    public OctetsStream marshal( OctetsStream _os_ ) {
      if ( gold != 0 ) {
        _os_.marshal1(4).marshal( gold );
      }
      if ( diamond != 0 ) {
        _os_.marshal1(8).marshal( diamond );
      }
      if ( exp != 0 ) {
        _os_.marshal1(12).marshal( exp );
      }
      // A null or empty list writes nothing, so an empty list and a missing one look the same to
      // the decoder.
      if ( items != null && items.Count > 0 ) {
        // 4866 is 0x1302. As the decoder reads it, 0x13 = 19 is the header (tag 19 >> 2 = 4, kind
        // 19 & 3 = 3) and 0x02 is the sub-type byte whose low bits become the element kind. The
        // other lists follow the same pattern: 11010 = 0x2B02 for tag 10, 12034 = 0x2F02 for tag
        // 11 and 14082 = 0x3702 for tag 13.
        _os_.marshal2(4866).marshalUInt( items.Count );
        for ( int _i_= 0; _i_ < items.Count; ++_i_ ) {
          _os_.marshal( items[_i_] );
        }
      }
      // Headers 20, 24, 28, 32, 36 and 48 are tags 5, 6, 7, 8, 9 and 12, each with kind 0; the
      // list fields take tags 4, 10, 11 and 13.
      if ( arean != 0 ) {
        _os_.marshal1(20).marshal( arean );
      }
      if ( guildContribution != 0 ) {
        _os_.marshal1(24).marshal( guildContribution );
      }
      if ( shelfPieces != 0 ) {
        _os_.marshal1(28).marshal( shelfPieces );
      }
      if ( tiLi != 0 ) {
        _os_.marshal1(32).marshal( tiLi );
      }
      if ( taskPoint != 0 ) {
        _os_.marshal1(36).marshal( taskPoint );
      }
      if ( bagItems != null && bagItems.Count > 0 ) {
        _os_.marshal2(11010).marshalUInt( bagItems.Count );
        for ( int _i_= 0; _i_ < bagItems.Count; ++_i_ ) {
          _os_.marshal( bagItems[_i_] );
        }
      }
      if ( itemInstances != null && itemInstances.Count > 0 ) {
        _os_.marshal2(12034).marshalUInt( itemInstances.Count );
        for ( int _i_= 0; _i_ < itemInstances.Count; ++_i_ ) {
          _os_.marshal( itemInstances[_i_] );
        }
      }
      if ( awardId != 0 ) {
        _os_.marshal1(48).marshal( awardId );
      }
      if ( exAwards != null && exAwards.Count > 0 ) {
        _os_.marshal2(14082).marshalUInt( exAwards.Count );
        for ( int _i_= 0; _i_ < exAwards.Count; ++_i_ ) {
          _os_.marshal( exAwards[_i_] );
        }
      }
      if ( pIndex != 0 ) {
        _os_.marshal1(248).marshal( pIndex );
      }
      return _os_.marshal1( 0 );
    }
    
    public OctetsStream unmarshal( OctetsStream _os_ ) {
      init();
      while ( true ) {
        var header = _os_.unmarshalUInt1();
        var type = header & 3;
        
        switch ( header >> 2 ) {
        case 0: return _os_;
        case 1:
          gold = _os_.unmarshalInt( type );
          break;
        
        case 2:
          diamond = _os_.unmarshalInt( type );
          break;
        
        case 3:
          exp = _os_.unmarshalInt( type );
          break;
        
        case 4:
          // Clearing first means a repeated tag 4 replaces, rather than extends, what an earlier
          // occurrence decoded. Kind 3 marks a container; any other kind is skipped as a plain
          // value, leaving the list empty.
          items.Clear();
          if ( type != 3 ) { _os_.unmarshalSkipVar( type ); break; }
          type = _os_.unmarshalUInt1();
          // The sub-type byte must have nothing above its low three bits; otherwise the whole
          // container is skipped with unmarshalSkipVarSub and the list stays empty.
          if ( ( type >> 3 ) != 0 ) { _os_.unmarshalSkipVarSub(type); break; }
          type &= 7;
          {
            var __size__ = _os_.unmarshalUInt();
            // Capacity is pre-sized to the count but capped at 65536. For example, a count of
            // 100000 reserves 65536 slots and Add grows the list for the rest, so a large count
            // cannot force one huge allocation up front.
            items.Capacity = __size__ < 65536 ? __size__ : 65536;
            // Exactly __size__ elements are read; each comes from a fresh DropItemInfo.create()
            // filled by unmarshalBeanKV with the sub-type's kind.
            for ( ; __size__ > 0; --__size__ )
              items.Add(_os_.unmarshalBeanKV( DropItemInfo.create(), type ) );
          }
          break;
        
        case 5:
          arean = _os_.unmarshalInt( type );
          break;
        
        case 6:
          guildContribution = _os_.unmarshalInt( type );
          break;
        
        case 7:
          shelfPieces = _os_.unmarshalInt( type );
          break;
        
        case 8:
          tiLi = _os_.unmarshalInt( type );
          break;
        
        case 9:
          taskPoint = _os_.unmarshalInt( type );
          break;
        
        case 10:
          bagItems.Clear();
          if ( type != 3 ) { _os_.unmarshalSkipVar( type ); break; }
          type = _os_.unmarshalUInt1();
          if ( ( type >> 3 ) != 0 ) { _os_.unmarshalSkipVarSub(type); break; }
          type &= 7;
          {
            var __size__ = _os_.unmarshalUInt();
            bagItems.Capacity = __size__ < 65536 ? __size__ : 65536;
            for ( ; __size__ > 0; --__size__ )
              bagItems.Add(_os_.unmarshalBeanKV( BagItem.create(), type ) );
          }
          break;
        
        case 11:
          itemInstances.Clear();
          if ( type != 3 ) { _os_.unmarshalSkipVar( type ); break; }
          type = _os_.unmarshalUInt1();
          if ( ( type >> 3 ) != 0 ) { _os_.unmarshalSkipVarSub(type); break; }
          type &= 7;
          {
            var __size__ = _os_.unmarshalUInt();
            itemInstances.Capacity = __size__ < 65536 ? __size__ : 65536;
            for ( ; __size__ > 0; --__size__ )
              itemInstances.Add(_os_.unmarshalBeanKV( Item.create(), type ) );
          }
          break;
        
        case 12:
          awardId = _os_.unmarshalInt( type );
          break;
        
        case 13:
          // Elements are new Award objects, so an award can contain awards that themselves carry
          // further exAwards.
          exAwards.Clear();
          if ( type != 3 ) { _os_.unmarshalSkipVar( type ); break; }
          type = _os_.unmarshalUInt1();
          if ( ( type >> 3 ) != 0 ) { _os_.unmarshalSkipVarSub(type); break; }
          type &= 7;
          {
            var __size__ = _os_.unmarshalUInt();
            exAwards.Capacity = __size__ < 65536 ? __size__ : 65536;
            for ( ; __size__ > 0; --__size__ )
              exAwards.Add(_os_.unmarshalBeanKV( Award.create(), type ) );
          }
          break;
        
        case 62:
          pIndex = _os_.unmarshalInt( type );
          break;
        
        default:
          _os_.unmarshalSkipVar( type );
          break;
        }
      }
    }

  }
}
