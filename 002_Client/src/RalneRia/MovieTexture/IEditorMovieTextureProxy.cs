/*
 * Movie texture control addressed by native texture ID: binds a render target and material, loads
 * asynchronously with a result callback, plays with a completion callback, and handles stop,
 * pause, resume, volume, looping and playback state queries.
 */
using System;
using UnityEngine;

namespace RalneRia.MovieTexture
{
    public interface IEditorMovieTextureProxy
    {
        void BindRenderTarget(int nativeTextureID_, AbstractMovieTextureComponent ownedMovieTextureComponent_, Material targetMaterial_);

        void LoadAsync(int nativeTextureID_, Action<int, AbstractMovieTextureComponent.ResultType, string> delegate_);

        void Play(int nativeTextureID_, Action<int, AbstractMovieTextureComponent.CompletedType> delegate_);

        void Stop(int nativeTextureID_);

        void Pause(int nativeTextureID_);

        void Resume(int nativeTextureID_);

        void SetVolume(int nativeTextureID_, float normalizeVolume_);

        void SetLooping(int nativeTextureID_, bool loop_);

        int GetDuration(int nativeTextureID_);

        int GetCurrentPosition(int nativeTextureID_);

        bool IsLooping(int nativeTextureID_);

        bool IsPlaying(int nativeTextureID_);

        bool IsPaused(int nativeTextureID_);
    }
}
