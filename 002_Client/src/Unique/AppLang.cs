/*
 * Constant error message formats whose {0} and {1} slots take the types each message names.
 */
namespace Unique
{
    /// <summary>
    /// Message formats of the factories' registration errors.
    /// </summary>
    public static class AppLang
    {
        public const string ERROR_UNREGISTER_PRODUCT = "Product type {0} is not registered.";
        public const string ERROR_UNREGISTER_DESCRIPTOR = "Descriptor type {0} is not registered.";
        /// <summary>
        /// Needs two arguments: the descriptor type first, then the product type.
        /// </summary>
        public const string ERROR_DESCRIPTOR_NO_MATCH = "Descriptor type {0} does not belong to product type {1}.";
        public const string ERROR_BIND_WRONG_FACTORY = "The factory made {0} where {1} is registered.";
    }
}
