/*
 * Fills in the platform hooks of the base movie texture component: an Android Java object wrapper,
 * the editor proxy and a fixed native texture ID of -1.
 */
using UnityEngine;

// 使用了NovaAPI
using RalneRia.MovieTexture;

/// <summary>
/// Video Player.
/// </summary> 
public class RalneRiaMovieTexture : AbstractMovieTextureComponent
{
    protected override IJavaObject InstanceJavaObject()
    {
      return new RalneRiaAndroidJavaObjectImpl();
    }
    
    protected override IEditorMovieTextureProxy InstanceEditorMovieTexture()
    {
        return new RalneRiaEditorMovieTextureFacadeImpl();
    }
    
    protected override int GetNativeMovieTexutreID()
    {
      return -1;
    }
}
