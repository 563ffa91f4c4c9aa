/*
 * An empty request whose encoding is just the optional pIndex (header 248, tag 62) and the 0
 * terminator; with pIndex 0 the whole message is one zero byte.
 */
namespace LanraRel.Bean
{
  public class AttackWorldBossAsk : IBean
  {
    public const int BEAN_TYPE = 1252;
    
    public int pIndex;

    
    public AttackWorldBossAsk () 
    {
    }
    
    /// <summary>
    /// Nothing to clear, because reset never touches pIndex in these types.
    /// </summary>
    public void reset() 
    {
      
    }
    
    public void assign( ref AttackWorldBossAsk b )
    {
      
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
    
    public static AttackWorldBossAsk create() 
    {
      AttackWorldBossAsk _o_ = new AttackWorldBossAsk();
      return _o_;
    }

    public OctetsStream marshal( OctetsStream _os_ ) {
      if ( pIndex != 0 ) {
        _os_.marshal1(248).marshal( pIndex );
      }
      return _os_.marshal1( 0 );
    }
    
    /// <summary>
    /// Loops until a header whose tag is 0. Every other tag except 62 is passed to unmarshalSkipVar
    /// with its two-bit kind, so unknown fields are consumed rather than misread.
    /// </summary>
    public OctetsStream unmarshal( OctetsStream _os_ ) {
      init();
      while ( true ) {
        var header = _os_.unmarshalUInt1();
        var type = header & 3;
        
        switch ( header >> 2 ) {
        case 0: return _os_;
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
