/*
 * Editor camera component that builds a RadialBlur and, in SetParam, copies its inspector values
 * into the effect's named parameters.
 */
using UnityEngine;

[RequireComponent( typeof( Camera ) )]
[ExecuteInEditMode]
public class RadialBlurPreviewer : ScreenEffectPreviewer
{
    public bool point = true;

    [Range( -1.0f, 1.0f )]
    public float centerX;

    [Range( -1.0f, 1.0f )]
    public float centerY;

    [Range( 0.0f, 1.0f )]
    public float range = 0.1f;

    /// <summary>
    /// Create this instance.
    /// </summary>
    protected override ScreenEffect Create()
    {
        return new RadialBlur();
    }

    /// <summary>
    /// Sets the param.
    /// </summary>
    protected override void SetParam()
    {
        effect.SetParam( "_center", new Vector2( centerX, centerY ) );
        // RadialBlur treats values above 0.5 as center-point mode, remapping center from -1..1 to
        // 0..1; otherwise center is negated and normalized as a direction, with range forced to 0
        // when center is near zero.
        effect.SetParam( "_point", ( point ) ? 1.0f : 0.0f );
        effect.SetParam( "_range", range );
    }
}
