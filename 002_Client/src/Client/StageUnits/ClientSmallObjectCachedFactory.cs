/*
 * Client factory that makes itself the global SmallObjectCachedFactory.Instance when constructed
 * and registers creators for three small object types, so the shared factory can produce them.
 */
using Unique;

namespace Client.StageUnits
{
    public class ClientSmallObjectCachedFactory : SmallObjectCachedFactory
    {
        #region LIFE_CYCLE

        public ClientSmallObjectCachedFactory()
            : base()
        {
            // 初始化Instance
            SmallObjectCachedFactory.Instance = this;

            // 添加对象
            AddCreator<WeightSkillID>(() => { return new WeightSkillID(); });
            AddCreator<Metadata.CastSkillEventValue>(() => { return new Metadata.CastSkillEventValue(); });
            AddCreator<Metadata.GadgetStateChangedEventValue>(() => { return new Metadata.GadgetStateChangedEventValue(); });
        }

        #endregion
    }
}
