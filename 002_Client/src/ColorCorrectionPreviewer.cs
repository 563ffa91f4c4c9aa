using UnityEngine;

[RequireComponent( typeof( Camera ) )]
[ExecuteInEditMode]
/// <summary>
/// Color correction previewer.
/// </summary>
public class ColorCorrectionPreviewer : ScreenEffectPreviewer
{
    /// <summary>
    /// These defaults match the ColorCorrection constructor, so the preview starts out looking like
    /// the runtime effect.
    /// </summary>
    public Color overlay = new Color( 0.0f, 0.0f, 0.0f, 0.0f );
    public Color grayscale = new Color( 0.30f, 0.59f, 0.11f, 0.0f );

    /// <summary>
    /// Create this instance.
    /// </summary>
    protected override ScreenEffect Create()
    {
        return new ColorCorrection();
    }

    /// <summary>
    /// Sets the param.
    /// </summary>
    protected override void SetParam()
    {
        // The names must match the ones registered in ColorCorrection.
        effect.SetParam( "_overlay", overlay );
        effect.SetParam( "_grayscale", grayscale );
    }
}
