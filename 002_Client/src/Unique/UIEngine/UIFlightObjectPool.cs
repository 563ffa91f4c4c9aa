/*
 * Keeps a pool of flight objects cloned from a named template under a root and drives their
 * flights. Create spawns one, starts it and queues it; Tick advances every queued flight and
 * returns finished ones to the pool. InitialiseImpl must find the template before Create is
 * called, because Create uses Pool directly.
 */
using Client.UI.Window;
using System.Collections.Generic;
using UnityEngine;

namespace Unique.UIEngine
{
    public class UIFlightObjectPool
    {
        public UIFlightObjectPool()
        {
            _queue = new Queue<UIFlightObject>(2);
        }

        public void InitialiseImpl(Transform root, string flyerName)
        {
            Root = root;

            UnityEngine.Transform trans = root.DeepFindEx(flyerName);
            if(null != trans)
            {
                Pool = new MBGameObjectPool<UIFlightObject>(trans.gameObject, false);

                // The template itself is hidden, so only spawned copies are shown.
                trans.gameObject.SetActive(false);
            }
        }

        public void DisposeImpl()
        {
            if(null != Pool)
            {
                Pool.Dispose();
                Pool = null;
            }
        }

        public UIFlightObject Create(Vector3 from, Vector3 to, float speedRate, System.Action<object> reached)
        {
            UIFlightObject wrappedScript = Pool.Spawn(_InitScript);

            UIFlightObject script = wrappedScript.GetComponentEx(typeof(UIFlightObject)) as UIFlightObject;
            script.Create(from, to, speedRate, reached);

            _queue.Enqueue(script);

            return script;
        }

        public void Tick(float deltaTime)
        {
            if (_queue.Count == 0)
            {
                return;
            }

            Queue<UIFlightObject>.Enumerator enumerator = _queue.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Every queued flight advances, including finished ones still waiting behind the
                // head.
                enumerator.Current.Tick(deltaTime);
            }

            // Only the head is checked, so at most one flight is recycled per Tick, and a finished
            // flight behind a still-flying one waits its turn.
            UIFlightObject script = _queue.Peek();
            if (false == script.IsFlying)
            {
                _queue.Dequeue();

                Pool.Recycle(script);
            }
        }

        /// <summary>
        /// Handed to Spawn as the setup step; it places the object under Root at unit scale and
        /// initialises it.
        /// </summary>
        private void _InitScript(UIFlightObject script)
        {
            if (null != script)
            {
                UIWindowBase.SetParent(script.transform, Root);
                script.transform.localScale = UnityEngine.Vector3.one;

                script.Initialise();
            }
        }

        public Transform Root { get; private set; }
        public MBGameObjectPool<UIFlightObject> Pool { get; private set; }
        
        private Queue<UIFlightObject> _queue;
    }
}
