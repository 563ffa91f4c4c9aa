namespace Client
{
    /// <summary>
    /// Text boxes of the game scene, ticked by the game each frame. No text box is opened from
    /// C#, so a tick has nothing to advance.
    /// </summary>
    public class GameTextBoxManager
    {
        public void Tick(float deltaTime)
        {
        }
    }
}
