using UnityEngine;

/// <summary>
/// Color correction.
/// </summary>
public class ColorCorrection : ScreenEffect
{
    /// <summary>
    /// The _mtrl.
    /// </summary>
    private Material _mtrl;
    /// <summary>
    /// The _overlay.
    /// </summary>
    private ScreenEffectParam<Color> _overlay;
    /// <summary>
    /// The _grayscale.
    /// </summary>
    private ScreenEffectParam<Color> _grayscale;

    /// <summary>
    /// Initializes a new instance of the <see cref="ColorCorrection"/> class.
    /// </summary>
    public ColorCorrection()
    {
        _mtrl = _CreateMaterial( "Image/ColorCorrection" );

        _overlay = _CreateParam<Color>( "_overlay" );
        // A fully transparent black overlay is the default.
        _overlay.Value = new Color( 0.0f, 0.0f, 0.0f, 0.0f );
        _grayscale = _CreateParam<Color>( "_grayscale" );
        // The default grayscale weights are the usual luminance coefficients for red, green and
        // blue, which sum to 1.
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
        return Overhead.Medium;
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
        if ( _mtrl != null ) {
            // Parameter values are copied to the material on every frame before the blit, so
            // changes made through SetParam take effect on the next frame.
            _mtrl.SetColor( "_overlay", _overlay.Value );
            _mtrl.SetColor( "_grayscale", _grayscale.Value );
            Graphics.Blit( src, dst, _mtrl );
        }
        else
            Graphics.Blit( src, dst );

    }
}
