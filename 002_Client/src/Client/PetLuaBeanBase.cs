/*
 * Base of the Lua reply wrappers; BeanEnum tags which reply each instance carries.
 */
namespace Client
{
    [Lua.Wrappable]
    public class PetLuaBeanBase
    {
        public PetLuaBeanEnum BeanEnum;
    }
}
