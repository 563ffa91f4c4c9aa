/*
 * Carries one layerId field plus pIndex as tagged records. layerId is written as header 4 (tag 1,
 * kind 0) and its value when non-zero, pIndex as header 248 (tag 62) and its value when non-zero,
 * and a closing 0 byte ends the record.
 */
namespace LanraRel.Bean
{
  public class AttackGuildTowerLayer : IBean
  {
    public const int BEAN_TYPE = 121409;
    
    public int pIndex;
    
    public int layerId;

    
    public AttackGuildTowerLayer ( int layerId ) 
    {
      this.layerId = layerId;
    }
    
    public AttackGuildTowerLayer () 
    {
    }
    
    public void reset() 
    {
      layerId = 0;
    }
    
    public void assign( ref AttackGuildTowerLayer b )
    {
      layerId = b.layerId;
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
    
    public static AttackGuildTowerLayer create() 
    {
      AttackGuildTowerLayer _o_ = new AttackGuildTowerLayer();
      return _o_;
    }

    public OctetsStream marshal( OctetsStream _os_ ) {
      if ( layerId != 0 ) {
        _os_.marshal1(4).marshal( layerId );
      }
      if ( pIndex != 0 ) {
        _os_.marshal1(248).marshal( pIndex );
      }
      return _os_.marshal1( 0 );
    }
    
    /// <summary>
    /// Reads header bytes until tag 0; header &gt;&gt; 2 gives the tag and header &amp; 3 the kind
    /// passed to unmarshalInt or unmarshalSkipVar. For example, header 4 yields tag 1 with kind 0
    /// and sets layerId. Unknown tags are skipped.
    /// </summary>
    public OctetsStream unmarshal( OctetsStream _os_ ) {
      init();
      while ( true ) {
        var header = _os_.unmarshalUInt1();
        var type = header & 3;
        
        switch ( header >> 2 ) {
        case 0: return _os_;
        case 1:
          layerId = _os_.unmarshalInt( type );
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
