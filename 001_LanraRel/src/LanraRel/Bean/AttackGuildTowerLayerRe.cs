/*
 * Returns a result code and a boss HP value as a tagged record. ret goes under tag 1, the long
 * bossHp under tag 2 (header 8) and pIndex under tag 62, each written only when non-zero, with a 0
 * byte at the end.
 */
namespace LanraRel.Bean
{
  public class AttackGuildTowerLayerRe : IBean
  {
    public const int BEAN_TYPE = 121410;
    
    public int pIndex;
    
    public int ret;
    
    /// <summary>
    /// Read back with unmarshalLong, so values beyond the int range survive the round trip.
    /// </summary>
    public long bossHp;

    
    public AttackGuildTowerLayerRe ( int ret, long bossHp ) 
    {
      this.ret = ret;
      this.bossHp = bossHp;
    }
    
    public AttackGuildTowerLayerRe () 
    {
    }
    
    /// <summary>
    /// pIndex is left unchanged here, and assign does not copy it.
    /// </summary>
    public void reset() 
    {
      ret = 0;
      bossHp = 0;
    }
    
    public void assign( ref AttackGuildTowerLayerRe b )
    {
      ret = b.ret;
      bossHp = b.bossHp;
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
    
    public static AttackGuildTowerLayerRe create() 
    {
      AttackGuildTowerLayerRe _o_ = new AttackGuildTowerLayerRe();
      return _o_;
    }

    public OctetsStream marshal( OctetsStream _os_ ) {
      if ( ret != 0 ) {
        _os_.marshal1(4).marshal( ret );
      }
      if ( bossHp != 0 ) {
        _os_.marshal1(8).marshal( bossHp );
      }
      if ( pIndex != 0 ) {
        _os_.marshal1(248).marshal( pIndex );
      }
      return _os_.marshal1( 0 );
    }
    
    public OctetsStream unmarshal( OctetsStream _os_ ) {
      // init() is empty, so a message sent with bossHp 0 carries no tag 2, and the receiving
      // object keeps its previous bossHp unless it was reset first.
      init();
      while ( true ) {
        var header = _os_.unmarshalUInt1();
        var type = header & 3;
        
        switch ( header >> 2 ) {
        case 0: return _os_;
        case 1:
          ret = _os_.unmarshalInt( type );
          break;
        
        case 2:
          bossHp = _os_.unmarshalLong( type );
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
