// Stand-in for Unity's engine: the UnityEngine.Rendering types cameras take; with no renderer they are plain values.
namespace UnityEngine.Rendering
{
	/// <summary>Where in a frame a command buffer would run; scripts pass it as a number.</summary>
	public enum CameraEvent
	{
	}

	/// <summary>A list of rendering commands; none is ever executed.</summary>
	public class CommandBuffer
	{
	}

	public enum OpaqueSortMode
	{
		Default,
		FrontToBack,
		NoDistanceSort
	}
}
