/*
 * Describes a scene's resources and lighting: resource, lightmap and navmesh names, a list of
 * light resource path entries, a list of light render settings, a display text and an id.
 * SceneDataTemplate.Load reads the six names, then each list as a count followed by a presence
 * flag per entry. Each present entry is handed to its own Load on the same reader, and text and id
 * are read last. LightResourcePathMetadata reads seven strings. LightRenderMetadata reads a long
 * fixed run of vectors, colors, floats, booleans and one int, covering three lights, fog, ambient
 * light, bloom, color correction and vignetting.
 */
using System.Security.Cryptography;
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
    public sealed class SceneDataTemplate : DisplayInfoTemplate, ILoadable
    {
        /// <summary>
        /// Names start as empty strings so they are not null before Load, which overwrites each
        /// one.
        /// </summary>
        public string ResourceName = string.Empty;
        public string ResourceName1 = string.Empty;
        public string ResourceName2 = string.Empty;
        public string LightmapName1 = string.Empty;
        public string LightmapName2 = string.Empty;
        public string NavmeshName = string.Empty;
        /// <summary>
        /// Both lists are created here, and Load clears and refills them rather than allocating new
        /// ones, so a list reference held elsewhere sees the new contents.
        /// </summary>
        public List<LightResourcePathMetadata> LightResources = new List<LightResourcePathMetadata>();
        public List<LightRenderMetadata> LightRenders = new List<LightRenderMetadata>();

        public SceneDataTemplate()
        {
        }
        /// <summary>
        /// Returns a fixed label, not anything from the loaded data.
        /// </summary>
        public override string GetDisplayInfo()
        {
            return "SceneDateTemplate";
        }
        #region ILoadable implementation

        public override void Load(IOctetsReader reader)
        {
            this.ResourceName = reader.ReadString();
            this.ResourceName1 = reader.ReadString();
            this.ResourceName2 = reader.ReadString();
            this.LightmapName1 = reader.ReadString();
            this.LightmapName2 = reader.ReadString();
            this.NavmeshName = reader.ReadString();
            // Count for the light resource list. The null branch runs only if the field was set to
            // null, and then presizes the new list.
            int size = reader.ReadInt32();
            if (null == this.LightResources)
                this.LightResources = new List<LightResourcePathMetadata>(size);
            else
                this.LightResources.Clear();
            for (int i = 0; i < size; i++)
            {
                // A null placeholder makes index i exist. An entry whose flag is false stays null,
                // which keeps list positions aligned with stream positions.
                this.LightResources.Add(null);
                if (reader.ReadBoolean())
                {
                    this.LightResources[i] = (LightResourcePathMetadata)MetaFactory.Create(MetadataType.LightResourcePath);
                this.LightResources[i].Load(reader);
            }
            }
            // The second counted list starts only after every light resource entry has been read.
            int size2 = reader.ReadInt32();
            if (null == this.LightRenders)
                this.LightRenders = new List<LightRenderMetadata>(size2);
            else
                this.LightRenders.Clear();
            for (int i = 0; i < size2; i++)
            {
                this.LightRenders.Add(null);
                if (reader.ReadBoolean())
                {
                    this.LightRenders[i] = (LightRenderMetadata)MetaFactory.Create(MetadataType.LightRender);
                    this.LightRenders[i].Load(reader);
                }
            }
            // text and id come after both lists, so they are read only once every entry's values
            // have been consumed.
            this.text = reader.ReadString();
            this.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10609;
        }
        #endregion
    }

    /// <summary>
    /// One set of seven path strings. Each starts empty and is replaced by the read, in declaration
    /// order.
    /// </summary>
    public sealed class LightResourcePathMetadata : IMetadata, ILoadable
    {
        public string Text = string.Empty;
        public string LightmapDataPath = string.Empty;
        public string LightmapPath = string.Empty;
        public string NavmeshPath = string.Empty;
        public string ResourcePath = string.Empty;
        public string ResourcePath2 = string.Empty;
        public string ResourcePath3 = string.Empty;

        public LightResourcePathMetadata()
        {
        }
        #region ILoadable implementation

        public void Load(IOctetsReader reader)
        {
            this.Text = reader.ReadString();
            this.LightmapDataPath = reader.ReadString();
            this.LightmapPath = reader.ReadString();
            this.NavmeshPath = reader.ReadString();
            this.ResourcePath = reader.ReadString();
            this.ResourcePath2 = reader.ReadString();
            this.ResourcePath3 = reader.ReadString();
        }

        public ushort GetMetadataType()
        {
            return 10361;
        }
        #endregion
    }

    /// <summary>
    /// The field initializers give defaults (white colors, 0.5 light intensity, fog on, and bloom,
    /// color correction and vignetting off). These hold only for an instance that is never loaded,
    /// since Load overwrites every field.
    /// </summary>
    public sealed class LightRenderMetadata : IMetadata, ILoadable
    {
        public string Text = string.Empty;
        public UnityEngine.Vector3 CharacterLightEularAngles = UnityEngine.Vector3.zero;
        public UnityEngine.Color CharacterLightColor = UnityEngine.Color.white;
        public float CharacterLightIntensity = 0.5f;
        public UnityEngine.Vector3 WaterLightEularAngles = UnityEngine.Vector3.zero;
        public UnityEngine.Color WaterLightColor = UnityEngine.Color.white;
        public float WaterLightIntensity = 0.5f;
        public UnityEngine.Vector3 DynamicObjectLightEularAngles = UnityEngine.Vector3.zero;
        public UnityEngine.Color DynamicObjectLightColor = UnityEngine.Color.white;
        public float DynamicObjectLightIntensity = 0.5f;
        public bool Fog = true;
        public UnityEngine.Color FogColor = UnityEngine.Color.white;
        public int FogModeID = 1;
        public float FogDensity = 0.035f;
        public float LinearFogStart = 15f;
        public float LinearFogEnd = 30f;
        public UnityEngine.Color AmbientLight = UnityEngine.Color.white;
        public bool Bloom = false;
        public float BloomThreshold = 1f;
        public float BloomLowAngle = 0.1f;
        public float BloomHighAngle = 0.1f;
        public float BloomCharacterLightScale = 1f;
        public bool ColorCorrection = false;
        public UnityEngine.Color ColorCorrectionOverlay = new UnityEngine.Color(0, 0, 0, 0);
        public UnityEngine.Color ColorCorrectionGrayscale = new UnityEngine.Color(0.3f, 0.59f, 0.11f, 0);
        public bool Vignetting = false;
        public UnityEngine.Color VignettingColor = new UnityEngine.Color(0, 0, 0, 0);
        public UnityEngine.Vector2 VignettingCenter = new UnityEngine.Vector2(0, 0);
        public float VignettingRange = 0.2f;
        public float VignettingSharpness = 1f;
        public float VignettingRangeScale = 2f;
        
        public LightRenderMetadata()
        {
        }
        #region ILoadable implementation

        /// <summary>
        /// Each of the three lights reads a Vector3 angle, a Color and a float intensity, in that
        /// order; fog, ambient, bloom, color correction and vignetting values follow. The reads mix
        /// types, so one misplaced read misaligns everything after it.
        /// </summary>
        public void Load(IOctetsReader reader)
        {
            this.Text = reader.ReadString();
            this.CharacterLightEularAngles = reader.ReadVector3();
            this.CharacterLightColor = reader.ReadColor();
            this.CharacterLightIntensity = reader.ReadSingle();
            this.WaterLightEularAngles = reader.ReadVector3();
            this.WaterLightColor = reader.ReadColor();
            this.WaterLightIntensity = reader.ReadSingle();
            this.DynamicObjectLightEularAngles = reader.ReadVector3();
            this.DynamicObjectLightColor = reader.ReadColor();
            this.DynamicObjectLightIntensity = reader.ReadSingle();
            this.Fog = reader.ReadBoolean();
            this.FogColor = reader.ReadColor();
            // FogModeID is the only Int32 in the record, read between fog color and fog density.
            this.FogModeID = reader.ReadInt32();
            this.FogDensity = reader.ReadSingle();
            this.LinearFogStart = reader.ReadSingle();
            this.LinearFogEnd = reader.ReadSingle();
            this.AmbientLight = reader.ReadColor();
            this.Bloom = reader.ReadBoolean();
            this.BloomThreshold = reader.ReadSingle();
            this.BloomLowAngle = reader.ReadSingle();
            this.BloomHighAngle = reader.ReadSingle();
            this.BloomCharacterLightScale = reader.ReadSingle();
            this.ColorCorrection = reader.ReadBoolean();
            this.ColorCorrectionOverlay = reader.ReadColor();
            this.ColorCorrectionGrayscale = reader.ReadColor();
            this.Vignetting = reader.ReadBoolean();
            this.VignettingColor = reader.ReadColor();
            // VignettingCenter is the only Vector2 read.
            this.VignettingCenter = reader.ReadVector2();
            this.VignettingRange = reader.ReadSingle();
            this.VignettingSharpness = reader.ReadSingle();
            this.VignettingRangeScale = reader.ReadSingle();
        }

        public ushort GetMetadataType()
        {
            return 10360;
        }
        #endregion
    }
}
