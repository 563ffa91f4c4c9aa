using LanraRel.Bean;
namespace Client
{
    /// <summary>
    /// Wraps the spirit upgrade reply, including ret, the crit flag and the old and new spirit
    /// levels of one spirit type.
    /// </summary>
    [Lua.Wrappable]
    public class PetLuaBean_PetUpSpiritRe : PetLuaBeanBase
    {
        public int ret;
        public string errorMsg;
        public bool crit;
        public int spiritLevel;
        public int spiritType;
        public int petCareer;
        public int oldSpiritLevel;
        public PetLuaBean_PetUpSpiritRe(PetUpSpiritRe bean)
        {
            BeanEnum = PetLuaBeanEnum.PetUpSpiritRe;
            ret = bean.ret;
            errorMsg = bean.errorMsg;
            crit = bean.crit;
            spiritLevel = bean.spiritLevel;
            spiritType = bean.spiritType;
            petCareer = bean.petCareer;
            oldSpiritLevel = bean.oldSpiritLevel;
        }
    }
}
