/*
 * Java object wrapper: initialized from a class name and arguments, then calls instance or static
 * methods by name, typed or void.
 */
namespace RalneRia.MovieTexture
{
    public interface IJavaObject
    {
        void Initialize(string className_, params object[] args_);

        ReturnType Call<ReturnType>(string methodName_, params object[] args_);

        void Call(string methodName_, params object[] args_);

        void CallStatic(string methodName_, params object[] args_);

        ReturnType CallStatic<ReturnType>(string methodName_, params object[] args_);

        void Dispose();
    }
}
