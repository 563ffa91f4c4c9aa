/*
 * Carries a single result code ret plus pIndex with the same tagged scheme. ret goes under header
 * 4 (tag 1) and pIndex under header 248 (tag 62), each written only when non-zero, and a 0 byte
 * closes the record.
 */
namespace LanraRel.Bean
{
  public class ArmoryTakeDownItemRe : IBean
  {
    public const int BEAN_TYPE = 696;
    
    public int pIndex;
    
    public int ret;

    
    public ArmoryTakeDownItemRe ( int ret ) 
    {
      this.ret = ret;
    }
    
    public ArmoryTakeDownItemRe () 
    {
    }
    
    /// <summary>
    /// Only ret is cleared; pIndex survives reset, and assign does not copy it either.
    /// </summary>
    public void reset() 
    {
      ret = 0;
    }
    
    public void assign( ref ArmoryTakeDownItemRe b )
    {
      ret = b.ret;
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
      return 256;
    }

    
    public void init (){
    }
    
    public static ArmoryTakeDownItemRe create() 
    {
      ArmoryTakeDownItemRe _o_ = new ArmoryTakeDownItemRe();
      return _o_;
    }

    public OctetsStream marshal( OctetsStream _os_ ) {
      if ( ret != 0 ) {
        _os_.marshal1(4).marshal( ret );
      }
      if ( pIndex != 0 ) {
        _os_.marshal1(248).marshal( pIndex );
      }
      return _os_.marshal1( 0 );
    }
    
    public OctetsStream unmarshal( OctetsStream _os_ ) {
      // Because init() is empty, a stream that omits ret (it was zero when sent) leaves the
      // previous ret in place unless the object was reset first.
      init();
      while ( true ) {
        var header = _os_.unmarshalUInt1();
        var type = header & 3;
        
        switch ( header >> 2 ) {
        case 0: return _os_;
        case 1:
          ret = _os_.unmarshalInt( type );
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
