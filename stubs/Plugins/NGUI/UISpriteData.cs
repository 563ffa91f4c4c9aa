// Stand-in for NGUI: UISpriteData, one sprite's rectangle and padding within an atlas.
public class UISpriteData
{
    public string name = "Sprite";
    public int width = 0;
    public int height = 0;
    public int paddingLeft = 0;
    public int paddingRight = 0;
    public int paddingTop = 0;
    public int paddingBottom = 0;
}
