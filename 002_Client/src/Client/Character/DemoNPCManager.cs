/*
 * Lazily creates and owns a single DemoNPC behind a static instance, forwards Tick to it and
 * destroys it on Dispose; nothing is ticked or destroyed before GetDemoNPC first runs.
 */
using System;

using Unique;
using Unique.Collections;

using UnityEngine;
using Lua;


namespace Client.Character
{
    [global::Lua.Wrappable]
    public class DemoNPCManager : IDisposable, ITickable
    {
        public static readonly DemoNPCManager Instance = new DemoNPCManager();

        private DemoNPC _demoNPC;

        public DemoNPCManager()
        {
        }

        /// <summary>
        /// Every call returns the same DemoNPC, created on first use.
        /// </summary>
        public DemoNPC GetDemoNPC()
        {
            if (_demoNPC == null)
            {
                _demoNPC = new DemoNPC();
            }
            return _demoNPC;
        }

        public void Tick(float deltaTime)
        {
            if (_demoNPC != null)
            {
                _demoNPC.Tick(deltaTime);
            }
        }

        public void Dispose()
        {
            if (_demoNPC != null)
            {
                _demoNPC.Destroy();
            }
        }
    }
}
