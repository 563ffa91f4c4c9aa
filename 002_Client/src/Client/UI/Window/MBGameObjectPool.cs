/*
 * Keeps inactive copies of a prefab's component for reuse. Spawn hands out a parked copy or clones
 * a new one, Recycle parks a copy again, and Expand fills the pool ahead of time. The static
 * switch lives on the non-generic base, so one flag is shared by pools of every item type; Expand
 * checks it before pre-creating.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Unique;

namespace Client.UI.Window
{
    public abstract class MBGameObjectPoolBase : Disposable
    {
        private static bool _isPoolsEnabled = true;

        public static void EnablePools(bool isEnable)
        {
            _isPoolsEnabled = isEnable;
        }

        internal static bool IsPoolsEnabled()
        {
            return _isPoolsEnabled;
        }
    }

    public partial class MBGameObjectPool<T> : MBGameObjectPoolBase
        where T : Component, IPoolItem
    {
        private bool _ownPrefab = false;
        private bool _isPrepareItems;
        private GameObject _prefab;
        /// <summary>
        /// The stack is last in, first out, so Spawn returns the most recently recycled item.
        /// </summary>
        private readonly Stack<T> _pool = new Stack<T>(8);

        public MBGameObjectPool(GameObject prefab, bool ownPrefab = false, bool isPrepareItems = true)
        {
            _isPrepareItems = isPrepareItems;
            _prefab = prefab;

            // The prefab is made inactive, so every clone starts out inactive. That is why
            // _CloneOne switches each new clone on.
            _prefab.SetDefaultComponentEx<T>();
            _prefab.SetActive(false);

            _ownPrefab = ownPrefab;
        }

        /// <summary>
        /// initAction runs only on freshly cloned items. A reused item comes back in the state
        /// Recycle left it, after OnPreRecycle.
        /// </summary>
        public T Spawn(Action<T> initAction)
        {
            if (_pool.Count > 0)
            {
                T item = _pool.Pop();
                item.gameObject.SetActive(true);
                return item;
            }

            return _CloneOne(initAction);
        }

        private T _CloneOne(Action<T> initAction)
        {
            GameObject go = GameObject.Instantiate(_prefab);
            go.SetActive(true);

            T script = go.GetComponentEx(typeof(T)) as T;
            if (initAction != null)
            {
                initAction(script);
            }

            return script;
        }

        /// <summary>
        /// Pre-creates count items and parks them in the pool. It does nothing while pools are
        /// disabled or this pool prepares no items, and a count of zero or less creates nothing.
        /// </summary>
        public void Expand(int count, Action<T> initAction)
        {
            if (!IsPoolsEnabled() || !_isPrepareItems)
            {
                return;
            }

            for (int i = 0; i < count; i++)
            {
                // Going through Recycle gives new items the same OnPreRecycle call and
                // deactivation as returned ones.
                T notRecycledOne = _CloneOne(initAction);
                Recycle(notRecycledOne);
            }
        }

        /// <summary>
        /// Puts item back, hidden, after it hears OnPreRecycle; null is ignored.
        /// </summary>
        public void Recycle(T item)
        {
            if (item == null)
            {
                return;
            }

            item.OnPreRecycle();
            item.gameObject.SetActive(false);
            _pool.Push(item);
        }

        /// <summary>
        /// Destroys the parked items.
        /// </summary>
        public void Clear()
        {
            while (_pool.Count > 0)
            {
                T item = _pool.Pop();
                if (item != null)
                {
                    UnityEngine.Object.Destroy(item.gameObject);
                }
            }
        }

        /// <summary>
        /// Items that were spawned and are still in use are not held by the pool, so they survive.
        /// The prefab is destroyed only when the pool was told it owns it.
        /// </summary>
        protected override void _DoDispose(bool isDisposing)
        {
            this.Clear();

            if (_prefab != null && _ownPrefab)
            {
                UnityEngine.Object.Destroy(_prefab);
                _prefab = null;
            }
        }
    }
}
