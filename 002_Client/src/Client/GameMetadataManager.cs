/*
 * Makes itself the global MetadataManager and applies the loaded config to Unity and the network
 * layer. OnMetadataLoad applies the application settings, then the network settings, then starts a
 * coroutine that initialises SecretRoomPointTemplate one frame later.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using LanraRel;
using Metadata;
using Unique;
using Unique.Web;

namespace Client
{
    public class GameMetadataManager : MetadataManager
    {
        public GameMetadataManager()
        {
            MetadataManager.Instance = this;
            // Records the managed thread ID of the thread that constructs the manager.
            _gameThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
        }
        
        public void OnMetadataLoad()
        {
            _InitApplicationSettings();
            _InitNetworkSettings();
            // The coroutine yields once, so SecretRoomPointTemplate.Init runs a frame after this
            // call, while _isInited is already true.
            CoroutineManager.StartCoroutine(_CoDelayedInitMetadata());
            _isInited = true;
        }
        
        IEnumerator _CoDelayedInitMetadata()
        {
            yield return null;
            SecretRoomPointTemplate.Init();
        }
        
        void _InitApplicationSettings()
        {
            ApplicationConfig c = GetConfig<ApplicationConfig>(true);
            // A missing config leaves the Unity and web settings unchanged; _InitNetworkSettings
            // likewise leaves NetCommon alone when its config is missing.
            if (null != c)
            {
                UnityEngine.Application.runInBackground = c.runInBackground;
                UnityEngine.Caching.maximumAvailableDiskSpace = c.maximumAvailableDiskSpace;
                WebManager.SetMaxLoadingCount(c.concurrentLoadCount);
                Console.WriteLine(c);
            }
        }
        
        void _InitNetworkSettings()
        {
            NetworkConfig c = GetConfig<NetworkConfig>(true);
            if (null != c)
            {
                NetCommon.Init(
                    c.maxReconnectCount,
                    c.waitNetworkDelay,
                    c.reconnectDelay,
                    c.waitConfirmBeanTypes,
                    c.reconnectTimeoutInIdel,
                    c.reconnectTimeoutInBattle,
                    c.disconnectDelay,
                    c.keepAliveInterval
                );
            }
        }
        
        public bool IsInited()
        {
            return _isInited;
        }
        
        bool              _isInited;
        int               _gameThreadId;
    }
}
