// Stand-in for NGUI: UISlider, a progress bar the player can drag.
public class UISlider : UIProgressBar
{
}
