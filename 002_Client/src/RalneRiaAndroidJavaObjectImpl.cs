using UnityEngine;

using RalneRia.MovieTexture;

/// <summary>
/// This class use Nova API
/// </summary>
public class RalneRiaAndroidJavaObjectImpl : IJavaObject
{
    /// <summary>
    /// Null until Initialize runs, so every Call, CallStatic and Dispose below needs Initialize to
    /// have been called first.
    /// </summary>
    private AndroidJavaObject _javaObject;

    public RalneRiaAndroidJavaObjectImpl()
	{
	}


    /// <summary>
    /// Must be called before any other member; it creates the Java object from the class name and
    /// constructor arguments.
    /// </summary>
    public void Initialize(string className_, params System.Object[] args_)
	{
		_javaObject = new AndroidJavaObject(className_, args_);
	}

    //
    // Summary:
    //     Calls a method of an object.
    //
    // Parameters:
    //   methodName:
    //     The name of the method to call.
    //
    //   args:
    //     The arguments to pass to the method.
    //
    // Returns:
    //     The method return value.
    public ReturnType Call<ReturnType>(string methodName_, params System.Object[] args_)
    {
		return _javaObject.Call<ReturnType>(methodName_, args_);
    }
	
    //
    // Summary:
    //     Calls a method of an object.
    //
    // Parameters:
    //   methodName:
    //     The name of the method to call.
    //
    //   args:
    //     The arguments to pass to the method.
    public void Call(string methodName_, params System.Object[] args_)
    {
		_javaObject.Call(methodName_, args_);
    }

    //
    // Summary:
    //     Calls a static method of an object.
    //
    // Parameters:
    //   methodName:
    //     The name of the method to call.
    //
    //   args:
    //     The arguments to pass to the method.
    public void CallStatic(string methodName_, params System.Object[] args_)
    {
		// Static calls also go through the instance's Java object, so they too need Initialize
		// first.
		_javaObject.CallStatic(methodName_, args_);
    }

    //
    // Summary:
    //     Calls a static method of an object.
    //
    // Parameters:
    //   methodName:
    //     The name of the method to call.
    //
    //   args:
    //     The arguments to pass to the method.
    //
    // Returns:
    //     The methods return value.
    public ReturnType CallStatic<ReturnType>(string methodName_, params System.Object[] args_)
    {
		return _javaObject.CallStatic<ReturnType>(methodName_, args_);
    }

    public void Dispose()
    {
		// Releases the Java-side object; this wrapper should not be used after this.
		_javaObject.Dispose();
    }

} //end of class RalneRiaAndroidJavaObjectImpl
