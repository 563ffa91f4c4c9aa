/*
 * Holds a single ret result plus pIndex. ret is encoded as header 4 and the value when non-zero,
 * pIndex as header 248 and the value when non-zero, followed by a terminating 0 byte.
 */
namespace LanraRel.Bean
{
  public class AttackWorldBossRe : IBean
  {
    public const int BEAN_TYPE = 1253;
    
    public int pIndex;
    
    public int ret;

    
    public AttackWorldBossRe ( int ret ) 
    {
      this.ret = ret;
    }
    
    public AttackWorldBossRe () 
    {
    }
    
    public void reset() 
    {
      ret = 0;
    }
    
    public void assign( ref AttackWorldBossRe b )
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
      return 1024;
    }

    
    public void init (){
    }
    
    public static AttackWorldBossRe create() 
    {
      AttackWorldBossRe _o_ = new AttackWorldBossRe();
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
    
    /// <summary>
    /// The upper six bits of each header select the field and the lower two give the value kind. A
    /// header of 0 ends the loop and returns the same stream, and anything unrecognised is skipped
    /// so the stream stays aligned.
    /// </summary>
    public OctetsStream unmarshal( OctetsStream _os_ ) {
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
