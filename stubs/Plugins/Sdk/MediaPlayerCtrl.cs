// Stand-in for the mobile movie-player plug-in's component. There is no video decoder: a movie whose
// file exists yields no frame and ends on the next frame; a missing file never starts.
using UnityEngine;

public class MediaPlayerCtrl : MonoBehaviour
{
    public delegate void VideoEnd();

    public delegate void VideoFirstFrameReady();

    public GameObject m_TargetMaterial;
    public string m_strFileName;
    public VideoEnd OnEnd;
    public VideoFirstFrameReady OnVideoFirstFrameReady;

    bool _finished;

    void Update()
    {
        if (_finished || string.IsNullOrEmpty(m_strFileName))
        {
            return;
        }
        string path = m_strFileName.StartsWith("file://") ? m_strFileName.Substring("file://".Length) : m_strFileName;
        if (!System.IO.File.Exists(path) && !System.IO.File.Exists("/" + path.TrimStart('/')))
        {
            return;
        }
        _finished = true;
        if (OnEnd != null)
        {
            OnEnd();
        }
    }

    public void Stop()
    {
        _finished = true;
    }
}
