using UnityEngine;

[RequireComponent( typeof( Camera ) )]
[ExecuteInEditMode]
/// <summary>
/// Invert color previewer.
/// </summary>
public class InvertColorPreviewer : ScreenEffectPreviewer
{
    /// <summary>
    /// This default matches the InvertColor constructor.
    /// </summary>
    public Color grayscale = new Color( 0.30f, 0.59f, 0.11f, 0.0f );

    /// <summary>
    /// Create this instance.
    /// </summary>
    protected override ScreenEffect Create()
    {
        return new InvertColor();
    }

    /// <summary>
    /// Sets the param.
    /// </summary>
    protected override void SetParam()
    {
        // The name must match the parameter registered in InvertColor.
        effect.SetParam( "_grayscale", grayscale );
    }
}
