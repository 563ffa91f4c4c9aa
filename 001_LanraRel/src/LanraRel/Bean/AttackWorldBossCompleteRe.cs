/*
 * Answers with a result code, an award id and a harm total. ret, awardId and totalHarmScore go
 * under tags 1, 2 and 3 (headers 4, 8 and 12) and pIndex under tag 62, and a 0 byte closes the
 * record. Only non-zero fields are written, and unmarshal fills whichever tags arrive.
 */
namespace LanraRel.Bean
{
  public class AttackWorldBossCompleteRe : IBean
  {
    public const int BEAN_TYPE = 1255;
    
    public int pIndex;
    
    public int ret;
    
    public int awardId;
    
    /// <summary>
    /// A long, written with the long marshal overload and read with unmarshalLong under tag 3. For
    /// example, 3000000000 exceeds the int range and still round-trips.
    /// </summary>
    public long totalHarmScore;

    
    public AttackWorldBossCompleteRe ( int ret, int awardId, long totalHarmScore ) 
    {
      this.ret = ret;
      this.awardId = awardId;
      this.totalHarmScore = totalHarmScore;
    }
    
    public AttackWorldBossCompleteRe () 
    {
    }
    
    /// <summary>
    /// Clears the three payload fields; pIndex keeps its value.
    /// </summary>
    public void reset() 
    {
      ret = 0;
      awardId = 0;
      totalHarmScore = 0;
    }
    
    public void assign( ref AttackWorldBossCompleteRe b )
    {
      ret = b.ret;
      awardId = b.awardId;
      totalHarmScore = b.totalHarmScore;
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
    
    public static AttackWorldBossCompleteRe create() 
    {
      AttackWorldBossCompleteRe _o_ = new AttackWorldBossCompleteRe();
      return _o_;
    }

    public OctetsStream marshal( OctetsStream _os_ ) {
      if ( ret != 0 ) {
        _os_.marshal1(4).marshal( ret );
      }
      if ( awardId != 0 ) {
        _os_.marshal1(8).marshal( awardId );
      }
      if ( totalHarmScore != 0 ) {
        _os_.marshal1(12).marshal( totalHarmScore );
      }
      if ( pIndex != 0 ) {
        _os_.marshal1(248).marshal( pIndex );
      }
      return _os_.marshal1( 0 );
    }
    
    public OctetsStream unmarshal( OctetsStream _os_ ) {
      // No field is reset by init(), so reuse an object only after reset() if absent tags must
      // read as zero.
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
          awardId = _os_.unmarshalInt( type );
          break;
        
        case 3:
          totalHarmScore = _os_.unmarshalLong( type );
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
