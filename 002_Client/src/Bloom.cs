using UnityEngine;

/// <summary>
/// The bloom.
/// </summary>
public class Bloom : ScreenEffect
{
    /// <summary>
    /// The _mtrl.
    /// </summary>
    private Material _mtrl;
    /// <summary>
    /// The _threshold.
    /// </summary>
    private ScreenEffectParam<float> _threshold;
    /// <summary>
    /// The _low angle.
    /// </summary>
    private ScreenEffectParam<float> _lowAngle;
    /// <summary>
    /// The _high angle.
    /// </summary>
    private ScreenEffectParam<float> _highAngle;
    /// <summary>
    /// The _character light scale.
    /// </summary>
    private ScreenEffectParam<float> _characterLightScale;
    /// <summary>
    /// The _character light.
    /// </summary>
    private Light _characterLight;
    /// <summary>
    /// The _character light intensity.
    /// </summary>
    private float _characterLightIntensity = 1.0f;

    /// <summary>
    /// Initializes a new instance of the <see cref="Bloom"/> class.
    /// </summary>
    public Bloom()
    {
        _mtrl = _CreateMaterial( "Image/Bloom" );

        _threshold = _CreateParam<float>( "_threshold" );
        _threshold.Value = 1.0f;

        _lowAngle = _CreateParam<float>( "_lowAngle" );
        _lowAngle.Value = 0.0f;

        _highAngle = _CreateParam<float>( "_highAngle" );
        _highAngle.Value = 45.0f;

        _characterLightScale = _CreateParam<float>( "_characterLightScale" );
        _characterLightScale.Value = 1.0f;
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
    /// Raises the late update event.
    /// </summary>
    public override void OnLateUpdate()
    {
        // The light is looked up by name only while none has been found, so if no such object
        // exists the search runs again every frame.
        if ( _characterLight == null ) {
            GameObject go = GameObject.Find( "NormalWeaponLight" );
            if ( go != null ) {
                _characterLight = go.GetComponent( typeof( Light ) ) as Light;
            }
        }
        if ( _characterLight != null ) {
            // The current intensity is saved each frame before scaling, and OnPostRender restores
            // it, so the scaling applies only while this camera renders.
            _characterLightIntensity = _characterLight.intensity;
            _characterLight.intensity = _characterLightIntensity * _characterLightScale.Value;
        }
    }

    /// <summary>
    /// Raises the pre render event.
    /// </summary>
    public override void OnPreRender()
    {
    }

    /// <summary>
    /// Raises the post render event.
    /// </summary>
    public override void OnPostRender()
    {
        if ( _characterLight != null ) {
            _characterLight.intensity = _characterLightIntensity;
        }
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

        // Targets are a quarter of the source size, rounded to nearest: a 1280x720 source gives
        // 320x180, then 80x45, then 20x11.
        RenderTexture rt0 = RenderTexture.GetTemporary( (int)( src.width * 0.25f + 0.5f ), (int)( src.height * 0.25f + 0.5f ), 0, src.format );
        RenderTexture rt2 = RenderTexture.GetTemporary( (int)( src.width * 0.25f + 0.5f ), (int)( src.height * 0.25f + 0.5f ), 0, src.format );
        RenderTexture rt120 = RenderTexture.GetTemporary( (int)( rt0.width * 0.25f + 0.5f ), (int)( rt0.height * 0.25f + 0.5f ), 0, rt0.format );
        RenderTexture rt121 = RenderTexture.GetTemporary( (int)( rt0.width * 0.25f + 0.5f ), (int)( rt0.height * 0.25f + 0.5f ), 0, rt0.format );
        RenderTexture rt122 = RenderTexture.GetTemporary( (int)( rt120.width * 0.25f + 0.5f ), (int)( rt120.height * 0.25f + 0.5f ), 0, rt120.format );
        RenderTexture rt123 = RenderTexture.GetTemporary( (int)( rt120.width * 0.25f + 0.5f ), (int)( rt120.height * 0.25f + 0.5f ), 0, rt120.format );

        // Bilinear sampling lets each downsampling blit average neighbouring texels, and clamping
        // keeps blur taps at the edges from wrapping to the opposite side.
        rt0.filterMode = FilterMode.Bilinear;
        rt2.filterMode = FilterMode.Bilinear;
        rt120.filterMode = FilterMode.Bilinear;
        rt121.filterMode = FilterMode.Bilinear;
        rt122.filterMode = FilterMode.Bilinear;
        rt123.filterMode = FilterMode.Bilinear;
        rt0.wrapMode = TextureWrapMode.Clamp;
        rt2.wrapMode = TextureWrapMode.Clamp;
        rt120.wrapMode = TextureWrapMode.Clamp;
        rt121.wrapMode = TextureWrapMode.Clamp;
        rt122.wrapMode = TextureWrapMode.Clamp;
        rt123.wrapMode = TextureWrapMode.Clamp;

        Vector4 angleRange;
        // Packs threshold and the tangents of both angles for the shader, with the angles
        // converted from degrees. Defaults 1, 0 and 45 give y = 0, z = 1, w = -1.
        angleRange.x = _threshold.Value;
        angleRange.y = Mathf.Tan( _lowAngle.Value * Mathf.PI / 180.0f );
        angleRange.z = Mathf.Tan( _highAngle.Value * Mathf.PI / 180.0f );
        angleRange.w = angleRange.y * angleRange.x - angleRange.z * angleRange.x;
        _mtrl.SetVector( "_AngleRange", angleRange );

        // filter color that over threshold
        Graphics.Blit( src, rt0, _mtrl, 0 );

        // tiny blur
        Graphics.Blit( rt0, rt120, _mtrl, 1 );
        // From here on rt122 and rt123 are ping-pong targets at a sixteenth of the source size.
        Graphics.Blit( rt120, rt122, _mtrl, 1 );

        // tiny additive blur1 -> blur2
        Graphics.Blit( rt122, rt123, _mtrl, 2 );
        // DiscardContents is called before a target is reused as a blit destination, so its old
        // pixels need not be preserved and the blit writes it fresh.
        rt122.DiscardContents();
        Graphics.Blit( rt123, rt122, _mtrl, 3 );
        // Pass 4 reads _ColorBuffer, so this texture must be set before the pass 4 blit that
        // follows.
        _mtrl.SetTexture( "_ColorBuffer", rt122 );

        // tiny blur
        Graphics.Blit( rt120, rt121, _mtrl, 4 );
        rt120.DiscardContents();
        Graphics.Blit( rt121, rt120, _mtrl, 2 );
        rt121.DiscardContents();

        // tiny additive blur1 -> blur2
        Graphics.Blit( rt120, rt121, _mtrl, 3 );
        _mtrl.SetTexture( "_ColorBuffer", rt121 );

        // unsample and additive to original
        Graphics.Blit( rt0, rt2, _mtrl, 4 );
        rt0.DiscardContents();
        Graphics.Blit( rt2, rt0, _mtrl, 2 );
        rt2.DiscardContents();
        Graphics.Blit( rt0, rt2, _mtrl, 3 );
        _mtrl.SetTexture( "_ColorBuffer", rt2 );
        // The final pass composites the accumulated bloom in rt2 over the full-size source.
        Graphics.Blit( src, dst, _mtrl, 4 );

        // Every temporary target is released each frame. An early return added above this point
        // would leak them.
        RenderTexture.ReleaseTemporary( rt0 );
        RenderTexture.ReleaseTemporary( rt2 );
        RenderTexture.ReleaseTemporary( rt120 );
        RenderTexture.ReleaseTemporary( rt121 );
        RenderTexture.ReleaseTemporary( rt122 );
        RenderTexture.ReleaseTemporary( rt123 );
    }
}
