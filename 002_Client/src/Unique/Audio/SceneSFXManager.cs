/*
 * Keeps one shared registry of scene sound-effect groups, plus the live objects built from one of
 * those groups. The expected order is LoadBinary to fill the map, LoadAllSFX with a group name to
 * build objects, and PlayAllSFX to start them. Tick then runs each frame, and StopAllSFX,
 * DestroyAllSFX or Dispose ends them. The static constructor creates Instance once.
 */
using System.Collections.Generic;
using System.IO;

namespace Unique.Audio
{
    public class SceneSFXManager
    {
        private SceneSFXDataMap _sceneSFXDataMap;
        private List<SceneSFXObject> _SFXs;

        public static readonly SceneSFXManager Instance;
        public static readonly string SceneSFXPath;

        private SceneSFXManager()
        {
            _sceneSFXDataMap = new SceneSFXDataMap();
            _SFXs = new List<SceneSFXObject>();
        }

        static SceneSFXManager()
        {
            Instance = new SceneSFXManager();
            SceneSFXPath = "SceneSFX";
        }

        public void Dispose()
        {
            DestroyAllSFX();
        }

        public void LoadBinary(Stream stream)
        {
            // Replaces the whole map but leaves objects that were already built running.
            _sceneSFXDataMap = SceneSFXBinaryReader.ImportSceneSFXDataMap(stream);
        }

        public void LoadAllSFX(string key)
        {
            // Existing objects are destroyed first, so an empty or unknown key leaves the scene
            // with no sound effects rather than the previous set.
            DestroyAllSFX();

            if (!string.IsNullOrEmpty(key) && _sceneSFXDataMap.SFXDataMap.ContainsKey(key))
            {
                LoadAllSFX(_sceneSFXDataMap.SFXDataMap[key]);
            }
        }

        /// <summary>
        /// This overload only appends: called directly, it adds to whatever objects already exist.
        /// A null group is ignored.
        /// </summary>
        public void LoadAllSFX(SceneSFXData data)
        {
            if (data != null)
            {
                for (int i = 0; i < data.SFXs.Count; i++)
                {
                    _SFXs.Add(new SceneSFXObject(data.SFXs[i]));
                }
            }
        }

        /// <summary>
        /// Objects are built stopped, so nothing sounds until this runs.
        /// </summary>
        public void PlayAllSFX()
        {
            for (int i = 0; i < _SFXs.Count; i++)
            {
                _SFXs[i].Play();
            }
        }

        public void StopAllSFX()
        {
            for (int i = 0; i < _SFXs.Count; i++)
            {
                _SFXs[i].Stop();
            }
        }

        public void DestroyAllSFX()
        {
            for (int i = 0; i < _SFXs.Count; i++)
            {
                _SFXs[i].Destroy();
            }

            // Clearing after destroying lets the same instance be loaded again.
            _SFXs.Clear();
        }

        public void Tick(float deltaTime)
        {
            for (int i = 0; i < _SFXs.Count; i++)
            {
                _SFXs[i].Tick(deltaTime);
            }
        }

        public void OnDrawGizmos()
        {
            for (int i = 0; i < _SFXs.Count; i++)
            {
                _SFXs[i].OnDrawGizmos();
            }
        }
    }
}
