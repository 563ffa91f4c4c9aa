using UnityEngine;

/// <summary>
/// Invert color.
/// </summary>
public class InvertColor : ScreenEffect
{
    /// <summary>
    /// The _mtrl.
    /// </summary>
    private Material _mtrl;
    /// <summary>
    /// The _grayscale.
    /// </summary>
    private ScreenEffectParam<Color> _grayscale;

    /// <summary>
    /// Initializes a new instance of the <see cref="InvertColor"/> class.
    /// </summary>
    public InvertColor()
    {
        _mtrl = _CreateMaterial( "Image/InvertColor" );

        _grayscale = _CreateParam<Color>( "_grayscale" );
        // Luminance weights for red, green and blue, which sum to 1. The effect material reads
        // them as _grayscale.
        _grayscale.Value = new Color( 0.30f, 0.59f, 0.11f, 0.0f );
    }

    /// <summary>
    /// Gets the overhead level.
    /// </summary>
    /// <returns>
    /// The overhead level.
    /// </returns>
    public override ScreenEffect.Overhead GetOverheadLevel()
    {
        return Overhead.High;
    }

    /// <summary>
    /// Determines whether this instance is post effect.
    /// </summary>
    /// <returns>
    /// The is post effect.
    /// </returns>
    public override bool IsPostEffect()
    {
        return true;
    }

    /// <summary>
    /// Raises the render image event.
    /// </summary>
    /// <param name='src'>
    /// Source.
    /// </param>
    /// <param name='dst'>
    /// Dst.
    /// </param>
    public override void OnRenderImage( RenderTexture src, RenderTexture dst )
    {
        // Without the material, the image is copied through unchanged so the destination still
        // gets written.
        if ( _mtrl == null ) {
            Graphics.Blit( src, dst );
            return;
        }

        // The colour is set on every frame so that changes made through SetParam take effect on
        // the next frame.
        _mtrl.SetColor( "_grayscale", _grayscale.Value );
        Graphics.Blit( src, dst, _mtrl );
    }
}
