using UnityEngine;

[RequireComponent( typeof( Camera ) )]
[ExecuteInEditMode]
/// <summary>
/// Bloom previewer.
/// </summary>
public class BloomPreviewer : ScreenEffectPreviewer
{
    /// <summary>
    /// These inspector defaults differ from the Bloom constructor defaults and are pushed to the
    /// effect through SetParam.
    /// </summary>
    [Range( 0.0f, 2.0f )]
    /// <summary>
    /// The threshold.
    /// </summary>
    public float threshold = 0.6f;

    [Range( 0.0f, 90.0f )]
    /// <summary>
    /// The low angle.
    /// </summary>
    public float lowAngle = 1.0f;

    [Range( 0.0f, 90.0f )]
    /// <summary>
    /// The high angle.
    /// </summary>
    public float highAngle = 30.0f;

    [Range( 0.01f, 1.0f )]
    /// <summary>
    /// The character light scale.
    /// </summary>
    public float characterLightScale = 0.87f;

    /// <summary>
    /// Create this instance.
    /// </summary>
    protected override ScreenEffect Create()
    {
        return new Bloom();
    }

    /// <summary>
    /// Sets the param.
    /// </summary>
    protected override void SetParam()
    {
        // Parameter names must match the names the effect registered with _CreateParam.
        effect.SetParam( "_threshold", threshold );
        effect.SetParam( "_lowAngle", lowAngle );
        effect.SetParam( "_highAngle", highAngle );
        effect.SetParam( "_characterLightScale", characterLightScale );
    }
}
