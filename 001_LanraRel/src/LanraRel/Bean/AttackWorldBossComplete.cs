/*
 * Reports a harm score and a result code. marshal writes harmScore under tag 1 (header 4) and ret
 * under tag 2 (header 8) when non-zero, then pIndex under tag 62 and the 0 terminator. unmarshal
 * reads the same tags back in whatever order they arrive.
 */
namespace LanraRel.Bean
{
  public class AttackWorldBossComplete : IBean
  {
    public const int BEAN_TYPE = 1254;
    
    public int pIndex;
    
    public int harmScore;
    
    public int ret;

    
    public AttackWorldBossComplete ( int harmScore, int ret ) 
    {
      this.harmScore = harmScore;
      this.ret = ret;
    }
    
    public AttackWorldBossComplete () 
    {
    }
    
    public void reset() 
    {
      harmScore = 0;
      ret = 0;
    }
    
    public void assign( ref AttackWorldBossComplete b )
    {
      harmScore = b.harmScore;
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
    
    public static AttackWorldBossComplete create() 
    {
      AttackWorldBossComplete _o_ = new AttackWorldBossComplete();
      return _o_;
    }

    /// <summary>
    /// Field order on the wire follows the tag numbers, but the decoder does not depend on it.
    /// Omitting zero values is what lets an all-zero message shrink to the single byte 0.
    /// </summary>
    public OctetsStream marshal( OctetsStream _os_ ) {
      if ( harmScore != 0 ) {
        _os_.marshal1(4).marshal( harmScore );
      }
      if ( ret != 0 ) {
        _os_.marshal1(8).marshal( ret );
      }
      if ( pIndex != 0 ) {
        _os_.marshal1(248).marshal( pIndex );
      }
      return _os_.marshal1( 0 );
    }
    
    /// <summary>
    /// Because init() sets nothing, absent tags leave harmScore and ret at their prior values.
    /// </summary>
    public OctetsStream unmarshal( OctetsStream _os_ ) {
      init();
      while ( true ) {
        var header = _os_.unmarshalUInt1();
        var type = header & 3;
        
        switch ( header >> 2 ) {
        case 0: return _os_;
        case 1:
          harmScore = _os_.unmarshalInt( type );
          break;
        
        case 2:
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
