using UnityEngine;

/// <summary>
/// Radial blur.
/// </summary>
public class RadialBlur : ScreenEffect
{
    /// <summary>
    /// The _mtrl.
    /// </summary>
    private Material _mtrl;
    /// <summary>
    /// The _point.
    /// </summary>
    private ScreenEffectParam<float> _point;	// 0 for direction, 1 for center point
    /// <summary>
    /// The _center.
    /// </summary>
    private ScreenEffectParam<Vector2> _center;
    /// <summary>
    /// The _range.
    /// </summary>
    private ScreenEffectParam<float> _range;

    /// <summary>
    /// Initializes a new instance of the <see cref="RadialBlur"/> class.
    /// </summary>
    public RadialBlur()
    {
        _mtrl = _CreateMaterial( "Image/RadialBlur" );

        _point = _CreateParam<float>( "_point" );
        // Values above 0.5 select point mode and anything else selects direction mode.
        _point.Value = 1.0f;

        _center = _CreateParam<Vector2>( "_center" );
        _center.Value = Vector2.zero;

        _range = _CreateParam<float>( "_range" );
        _range.Value = 0.0f;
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
        if ( _mtrl == null ) {
            Graphics.Blit( src, dst );
            return;
        }

        Vector2 direction = new Vector2( _center.Value.x, _center.Value.y );
        // In point mode the centre is mapped from -1..1 to 0..1 texture space: (-1, 1) becomes (0,
        // 1) and (0, 0) becomes (0.5, 0.5).
        if ( _point.Value > 0.5f ) {
            direction = ( direction + Vector2.one ) * 0.5f;
        }
        else {
            // In direction mode the vector is negated and normalised. A near-zero vector has no
            // usable direction, so it falls back to Vector2.right and the range is set to zero.
            direction *= -1;
            if ( direction.magnitude > 0.001f )
                direction.Normalize();
            else {
                direction = Vector2.right;
                // This writes over the stored parameter itself, so the range stays zero until
                // SetParam is called again.
                _range.Value = 0.0f;
            }
        }

        // z tells the shader which mode is active, and w carries the blur range.
        _mtrl.SetVector( "_AngleRange", new Vector4( direction.x, direction.y, ( _point.Value > 0.5f ) ? 1.0f : 0.0f, _range.Value ) );
        Graphics.Blit( src, dst, _mtrl );
    }
}
