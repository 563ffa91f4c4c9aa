/*
 * A message with no fields of its own. marshal writes only pIndex, when it is non-zero, followed
 * by the terminating 0 byte, so a zero pIndex encodes as the single byte 0.
 */
namespace LanraRel.Bean
{
  public class AskLastAttackRole : IBean
  {
    public const int BEAN_TYPE = 1250;
    
    public int pIndex;

    
    public AskLastAttackRole () 
    {
    }
    
    /// <summary>
    /// Empty because the only field, pIndex, is left alone by reset and assign.
    /// </summary>
    public void reset() 
    {
      
    }
    
    public void assign( ref AskLastAttackRole b )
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
    
    public static AskLastAttackRole create() 
    {
      AskLastAttackRole _o_ = new AskLastAttackRole();
      return _o_;
    }

    public OctetsStream marshal( OctetsStream _os_ ) {
      if ( pIndex != 0 ) {
        _os_.marshal1(248).marshal( pIndex );
      }
      return _os_.marshal1( 0 );
    }
    
    public OctetsStream unmarshal( OctetsStream _os_ ) {
      init();
      // Any tag other than 0 or 62 is skipped with unmarshalSkipVar using its two-bit kind, so a
      // stream carrying extra fields still decodes.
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
