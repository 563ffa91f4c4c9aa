namespace Unique
{
	/// <summary>
	/// Something advanced once a frame.
	/// </summary>
	public interface ITickable
	{
		void Tick(float deltaTime);
	}
}
