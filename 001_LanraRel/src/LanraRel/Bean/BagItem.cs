/*
 * Describes a bag entry with an item id, a count, a newGet flag and an opaque Octets payload,
 * encoded in the shared tagged format. Both constructors and init give extra a non-null Octets,
 * and marshal relies on that when it calls extra.empty().
 */
namespace LanraRel.Bean
{
  public class BagItem : IBean
  {
    public const int BEAN_TYPE = 2147287050;
    
    public int pIndex;
    
    public int itemId;
    
    public int itemNum;
    
    public bool newGet;
    
    public Octets extra;

    
    /// <summary>
    /// extra gets its own new Octets and the argument's content is put in through replace; a null
    /// argument leaves it empty.
    /// </summary>
    public BagItem ( int itemId, int itemNum, bool newGet, Octets extra ) 
    {
      this.itemId = itemId;
      this.itemNum = itemNum;
      this.newGet = newGet;
      this.extra = new Octets();
      if ( null != extra ) {
        this.extra.replace(extra);
      }
    }
    
    public BagItem () 
    {
      extra = new Octets();
    }
    
    public void reset() 
    {
      itemId = 0;
      itemNum = 0;
      newGet = false;
      extra.clear();
    }
    
    public void assign( ref BagItem b )
    {
      itemId = b.itemId;
      itemNum = b.itemNum;
      newGet = b.newGet;
      // A null b.extra clears this item's payload instead of being assigned, so extra stays
      // non-null.
      if( null != b.extra ) {
        extra.replace(b.extra);
      } else {
        extra.clear();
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
      return 54;
    }
    
    public int getPIndex() {
      return pIndex;
    }
    
    public void setPIndex( int pIndex ) {
      this.pIndex = pIndex;
    }

    
    public int maxSize() {
      return 256;
    }

    
    public void init (){
      extra = new Octets();
    }
    
    public static BagItem create() 
    {
      BagItem _o_ = new BagItem();
      return _o_;
    }

    public OctetsStream marshal( OctetsStream _os_ ) {
      if ( itemId != 0 ) {
        _os_.marshal1(4).marshal( itemId );
      }
      if ( itemNum != 0 ) {
        _os_.marshal1(8).marshal( itemNum );
      }
      // The flag is written as header 12 (tag 3, kind 0) followed by the single byte 1; false is
      // not written at all.
      if ( newGet ) {
        _os_.marshal1(12).marshal1(1);
      }
      // Header 45 is tag 11 with kind 1, the kind the string fields of the other beans use.
      if ( !extra.empty() ) {
        _os_.marshal1(45).marshal( extra );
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
          itemId = _os_.unmarshalInt( type );
          break;
        
        case 2:
          itemNum = _os_.unmarshalInt( type );
          break;
        
        case 3:
          // Any non-zero value read under tag 3 counts as true.
          newGet = (0 != _os_.unmarshalInt( type ));
          break;
        
        case 11:
          // Decodes into the fresh Octets that init() just created, so the payload held before the
          // call is not reused.
          _os_.unmarshal( extra, type );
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
