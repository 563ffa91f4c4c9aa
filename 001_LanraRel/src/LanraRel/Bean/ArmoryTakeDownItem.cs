/*
 * Holds three integer fields plus pIndex and converts them to and from an OctetsStream in a tagged
 * format. marshal writes a header byte and then the value for each non-zero field, and ends the
 * record with a 0 byte. In each header the upper six bits are the tag and the lower two bits are
 * the value kind. unmarshal loops over header bytes, dispatches on the tag, skips tags it does not
 * recognise and stops at tag 0.
 */
namespace LanraRel.Bean
{
  public class ArmoryTakeDownItem : IBean
  {
    public const int BEAN_TYPE = 695;
    
    public int pIndex;
    
    public int armoryId;
    
    public int armoryLevel;
    
    public int posFromArmory;

    
    public ArmoryTakeDownItem ( int armoryId, int armoryLevel, int posFromArmory ) 
    {
      this.armoryId = armoryId;
      this.armoryLevel = armoryLevel;
      this.posFromArmory = posFromArmory;
    }
    
    public ArmoryTakeDownItem () 
    {
    }
    
    /// <summary>
    /// pIndex is not cleared here, and assign does not copy it.
    /// </summary>
    public void reset() 
    {
      armoryId = 0;
      armoryLevel = 0;
      posFromArmory = 0;
    }
    
    public void assign( ref ArmoryTakeDownItem b )
    {
      armoryId = b.armoryId;
      armoryLevel = b.armoryLevel;
      posFromArmory = b.posFromArmory;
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
    
    public static ArmoryTakeDownItem create() 
    {
      ArmoryTakeDownItem _o_ = new ArmoryTakeDownItem();
      return _o_;
    }

    /// <summary>
    /// Zero fields are left out entirely. For example, armoryId = 5 with every other field zero
    /// writes header 4 (tag 1, kind 0), the value 5 and the terminator 0. Header 248 is tag 62,
    /// which carries pIndex.
    /// </summary>
    public OctetsStream marshal( OctetsStream _os_ ) {
      if ( armoryId != 0 ) {
        _os_.marshal1(4).marshal( armoryId );
      }
      if ( armoryLevel != 0 ) {
        _os_.marshal1(8).marshal( armoryLevel );
      }
      if ( posFromArmory != 0 ) {
        _os_.marshal1(12).marshal( posFromArmory );
      }
      if ( pIndex != 0 ) {
        _os_.marshal1(248).marshal( pIndex );
      }
      return _os_.marshal1( 0 );
    }
    
    public OctetsStream unmarshal( OctetsStream _os_ ) {
      // init() sets no field here, so a field absent from the stream keeps the value the object
      // already had; decode into a new or reset object to get the zero defaults that the encoder
      // omits.
      init();
      while ( true ) {
        var header = _os_.unmarshalUInt1();
        var type = header & 3;
        
        switch ( header >> 2 ) {
        case 0: return _os_;
        case 1:
          armoryId = _os_.unmarshalInt( type );
          break;
        
        case 2:
          armoryLevel = _os_.unmarshalInt( type );
          break;
        
        case 3:
          posFromArmory = _os_.unmarshalInt( type );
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
