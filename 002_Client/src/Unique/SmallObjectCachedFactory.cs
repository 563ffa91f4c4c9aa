/*
 * Registers a parameterless creator for each of five event-argument types with the
 * CachedSimpleFactory base, so the factory can produce new instances of them by type. Instance has
 * a protected setter, so only this class or a subclass can assign it.
 */
using Metadata;

namespace Unique
{
    public class SmallObjectCachedFactory:CachedSimpleFactory<IPoolItem>
    {
        public static SmallObjectCachedFactory Instance
        {
            get;protected set;
        }
        public SmallObjectCachedFactory()
        {
            AddCreator<StageUnitCreatedEventValue>(() => {
                return new StageUnitCreatedEventValue();
            });
            AddCreator<StageUnitDestroyEventValue>(() =>
            {
                return new StageUnitDestroyEventValue();
            });
            AddCreator<ActionEventArgs>(() =>
            {
                return new ActionEventArgs();
            });
            AddCreator<EditableEventArgs>(() =>
            {
                return new EditableEventArgs();
            });
            AddCreator<SystemEventArgs>(() =>
            {
                return new SystemEventArgs();
            });
        }
    }
}
