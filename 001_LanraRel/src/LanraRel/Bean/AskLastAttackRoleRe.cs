/*
 * Describes one role (id, name, gender, career value, look, guild name, attack count and a
 * world-boss status) as tagged fields: integers use kind 0 and strings kind 1. Both constructors,
 * init, reset and assign keep the two string fields non-null, which marshal depends on because it
 * reads their Length. unmarshal calls init to put empty strings back, then fills whatever tags
 * appear until the 0 terminator.
 */
namespace LanraRel.Bean
{
  public class AskLastAttackRoleRe : IBean
  {
    public const int BEAN_TYPE = 1251;
    
    public int pIndex;
    
    public long roleId;
    
    /// <summary>
    /// Kept non-null by this class's own methods; marshal reads its Length, so assigning null to it
    /// directly makes marshal throw NullReferenceException.
    /// </summary>
    public string roleName;
    
    public int roleGender;
    
    public int roleCarrer;
    
    public int look;
    
    public string guildName;
    
    public int attackTimes;
    
    public int worldBossStatus;

    
    public AskLastAttackRoleRe ( long roleId, string roleName, int roleGender, int roleCarrer, int look, string guildName, int attackTimes, int worldBossStatus ) 
    {
      this.roleId = roleId;
      // A null argument becomes string.Empty so that marshal's Length check cannot fail on it.
      this.roleName = (null == roleName)?string.Empty:roleName;
      this.roleGender = roleGender;
      this.roleCarrer = roleCarrer;
      this.look = look;
      this.guildName = (null == guildName)?string.Empty:guildName;
      this.attackTimes = attackTimes;
      this.worldBossStatus = worldBossStatus;
    }
    
    public AskLastAttackRoleRe () 
    {
      roleName = string.Empty;
      guildName = string.Empty;
    }
    
    public void reset() 
    {
      roleId = 0;
      roleName = string.Empty;
      roleGender = 0;
      roleCarrer = 0;
      look = 0;
      guildName = string.Empty;
      attackTimes = 0;
      worldBossStatus = 0;
    }
    
    public void assign( ref AskLastAttackRoleRe b )
    {
      roleId = b.roleId;
      roleName = (null == b.roleName)?string.Empty:b.roleName;
      roleGender = b.roleGender;
      roleCarrer = b.roleCarrer;
      look = b.look;
      guildName = (null == b.guildName)?string.Empty:b.guildName;
      attackTimes = b.attackTimes;
      worldBossStatus = b.worldBossStatus;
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
      roleName = string.Empty;
      guildName = string.Empty;
    }
    
    public static AskLastAttackRoleRe create() 
    {
      AskLastAttackRoleRe _o_ = new AskLastAttackRoleRe();
      return _o_;
    }

    /// <summary>
    /// Header 9 is tag 2 with kind 1 and header 25 is tag 6 with kind 1, the string kind; the
    /// integer fields use kind 0, for example header 32 is tag 8 for worldBossStatus. Empty strings
    /// are omitted just as zero numbers are.
    /// </summary>
    public OctetsStream marshal( OctetsStream _os_ ) {
      if ( roleId != 0 ) {
        _os_.marshal1(4).marshal( roleId );
      }
      if ( roleName.Length > 0 ) {
        _os_.marshal1(9).marshal( roleName );
      }
      if ( roleGender != 0 ) {
        _os_.marshal1(12).marshal( roleGender );
      }
      if ( roleCarrer != 0 ) {
        _os_.marshal1(16).marshal( roleCarrer );
      }
      if ( look != 0 ) {
        _os_.marshal1(20).marshal( look );
      }
      if ( guildName.Length > 0 ) {
        _os_.marshal1(25).marshal( guildName );
      }
      if ( attackTimes != 0 ) {
        _os_.marshal1(28).marshal( attackTimes );
      }
      if ( worldBossStatus != 0 ) {
        _os_.marshal1(32).marshal( worldBossStatus );
      }
      if ( pIndex != 0 ) {
        _os_.marshal1(248).marshal( pIndex );
      }
      return _os_.marshal1( 0 );
    }
    
    public OctetsStream unmarshal( OctetsStream _os_ ) {
      // init resets only the two strings, so absent string tags decode as empty, while absent
      // numeric tags keep their previous values.
      init();
      while ( true ) {
        var header = _os_.unmarshalUInt1();
        var type = header & 3;
        
        switch ( header >> 2 ) {
        case 0: return _os_;
        case 1:
          // Tag 1 is read with unmarshalLong to match the long written by marshal.
          roleId = _os_.unmarshalLong( type );
          break;
        
        case 2:
          roleName = _os_.unmarshalString( type );
          break;
        
        case 3:
          roleGender = _os_.unmarshalInt( type );
          break;
        
        case 4:
          roleCarrer = _os_.unmarshalInt( type );
          break;
        
        case 5:
          look = _os_.unmarshalInt( type );
          break;
        
        case 6:
          guildName = _os_.unmarshalString( type );
          break;
        
        case 7:
          attackTimes = _os_.unmarshalInt( type );
          break;
        
        case 8:
          worldBossStatus = _os_.unmarshalInt( type );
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
