using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

using RalneRia.MovieTexture;

/// <summary>
/// Editor simulation of the movie player. The editor has no movie decoder here: a movie whose file
/// is in StreamingAssets fails to load as an unavailable format, a missing file as not existing,
/// and nothing ever plays.
/// </summary>
public class RalneRiaEditorMovieTextureFacadeImpl : IEditorMovieTextureProxy
{
    private readonly Dictionary<int, AbstractMovieTextureComponent> _components = new Dictionary<int, AbstractMovieTextureComponent>();

    public void BindRenderTarget(int nativeTextureID_, AbstractMovieTextureComponent ownedMovieTextureComponent_, Material targetMaterial_)
    {
        _components[nativeTextureID_] = ownedMovieTextureComponent_;
    }

    public void LoadAsync(int nativeTextureID_, Action<int, AbstractMovieTextureComponent.ResultType, string> delegate_)
    {
        AbstractMovieTextureComponent component;
        if (!_components.TryGetValue(nativeTextureID_, out component))
        {
            delegate_(nativeTextureID_, AbstractMovieTextureComponent.ResultType.FAILED_EXCEPTION, "No render target bound");
            return;
        }
        string path = Path.Combine(Application.streamingAssetsPath, component.movieFileFullPathRelativeToTheStreamingAssets);
        if (!File.Exists(path))
        {
            delegate_(nativeTextureID_, AbstractMovieTextureComponent.ResultType.FAILED_FILE_NOT_EXIST, path);
            return;
        }
        delegate_(nativeTextureID_, AbstractMovieTextureComponent.ResultType.FAILED_UNAVAILABLE_MEDIA_FORMAT, "No movie decoder");
    }

    /// <summary>
    /// Nothing loads, so there is never anything to play or to report completed.
    /// </summary>
    public void Play(int nativeTextureID_, Action<int, AbstractMovieTextureComponent.CompletedType> delegate_)
    {
    }

    public void Stop(int nativeTextureID_)
    {
        _components.Remove(nativeTextureID_);
    }

    public void Pause(int nativeTextureID_)
    {
    }

    public void Resume(int nativeTextureID_)
    {
    }

    public void SetVolume(int nativeTextureID_, float normalizeVolume_)
    {
    }

    public void SetLooping(int nativeTextureID_, bool loop_)
    {
    }

    public int GetDuration(int nativeTextureID_)
    {
        return 0;
    }

    public int GetCurrentPosition(int nativeTextureID_)
    {
        return 0;
    }

    public bool IsLooping(int nativeTextureID_)
    {
        return false;
    }

    public bool IsPlaying(int nativeTextureID_)
    {
        return false;
    }

    public bool IsPaused(int nativeTextureID_)
    {
        return false;
    }
}
