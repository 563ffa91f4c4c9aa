/*
 * PalletManager keeps pallets keyed by id and ticks each one once per Tick. While the live table
 * is being iterated, additions go to a pending-create table and removals go to a pending-remove
 * list. The next Tick applies these queued changes before it iterates: removals first, then
 * additions. Lookups check both the live table and the queue. A pallet created during a tick can
 * be found at once, and one removed during a tick is hidden from GetPallet straight away.
 */
namespace Client.Character
{
    using System;
    using System.Collections.Generic;
    using Unique;
    using Unique.Collections;

    public class PalletManager : IDisposable, ITickable
    {
        /// <summary>
        /// Walks pending creations first and then live pallets. Current is meaningful only after
        /// MoveNext has returned true. Ids that are queued for removal are still yielded.
        /// </summary>
        [Serializable]
        public struct Enumerator
        {
            SortedTable<int, Pallet>.Enumerator _pendingCreateListEnumerator;
            SortedTable<int, Pallet>.Enumerator _palletsEnumerator;
            bool _iteratingPendingList;

            public Enumerator(PalletManager manager)
            {
                _iteratingPendingList = true;
                _pendingCreateListEnumerator = manager._pendingCreateList.GetEnumerator();
                _palletsEnumerator = manager.pallets.GetEnumerator();
            }

            public KeyValuePair<int, Pallet> Current
            {
                get
                {
                    if (_iteratingPendingList)
                    {
                        return _pendingCreateListEnumerator.Current;
                    }
                    return _palletsEnumerator.Current;
                }
            }

            public bool MoveNext()
            {
                if (_iteratingPendingList)
                {
                    bool hasNext = _pendingCreateListEnumerator.MoveNext();
                    if (hasNext)
                    {
                        return true;
                    }
                    // When the pending list is exhausted, control falls through to the live table
                    // in the same call, so no empty step is returned between the two phases.
                    _iteratingPendingList = false;
                }

                if (!_iteratingPendingList)
                {
                    return _palletsEnumerator.MoveNext();
                }
                return false;
            }

            public void Reset()
            {
                _iteratingPendingList = true;
                _pendingCreateListEnumerator.Reset();
                _palletsEnumerator.Reset();
            }
        }

        public static PalletManager Instance { get; protected set; }

        private readonly SortedTable<int, Pallet> pallets;

        private readonly SortedTable<int, Pallet> _pendingCreateList;

        private readonly List<int> _pendingRemoveList;

        private bool _ticking;

        public PalletManager()
        {
            // The live table starts with room for 32 pallets; the pending structures start with
            // default capacity.
            pallets = new SortedTable<int, Pallet>(32);

            _pendingCreateList = new SortedTable<int, Pallet>();
            _pendingRemoveList = new List<int>();
        }

        public void Dispose()
        {
            _Dispose();
        }

        #region Public接口

        public bool IsPallet(int id)
        {
            // Same as HasPallet.
            return HasPallet(id);
        }

        /// <summary>
        /// Unlike GetPallet, this still reports true for an id queued for removal during the
        /// current tick.
        /// </summary>
        public bool HasPallet(int id)
        {
            return _HasPallet(id);
        }

        public Pallet GetPallet(int id)
        {
            return _GetPallet(id);
        }

        /// 创建座位
        public Pallet CreatePallet(int id)
        {
            // Idempotent: an existing pallet, live or pending creation, is returned as-is rather
            // than replaced.
            var pallet = _GetPallet(id);
            if (pallet != null)
            {
                return pallet;
            }

            pallet = new Pallet {
                                              ID = id
                                          };
            _AddOrPendingPallet(pallet);

            return pallet;
        }

        /// 创建车
        public Pallet CreatePallet(int id, int palletTemplateID)
        {
            // Works for existing pallets too, so a repeated call reassigns the template and
            // triggers a rebuild.
            var pallet = CreatePallet(id);
            pallet.TemplateData = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PalletTemplate>(palletTemplateID);
            return pallet;
        }

        /// 销毁车
        public bool DestroyPallet(int id, Action<Pallet> onRemoved = null)
        {
            var pallet = _GetPallet(id);
            if (pallet != null)
            {
                if (onRemoved != null)
                {
                    onRemoved(pallet);
                }
                pallet.Destroy();
                _RemoveOrPendingPallet(id);
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Example: during a tick, DestroyPallet(5) queues a removal of 5. CreatePallet(5) then
        /// finds nothing, because of that queued removal, and queues a new pallet 5. The next Tick
        /// removes the old 5 first and then adds the new one, so the new pallet survives.
        /// </summary>
        public void Tick(float deltaTime)
        {
            int i;
            for (i = 0; i < _pendingRemoveList.Count; ++i)
            {
                int id = _pendingRemoveList[i];
                pallets.Remove(id);
            }

            _pendingRemoveList.Clear();

            foreach (var item in _pendingCreateList)
            {
                var pallet = item.Value;
                pallets.Add(pallet.ID, pallet);
            }

            _pendingCreateList.Clear();

            // Raised only after the queues are applied, so only changes made from inside
            // pallet.Tick are queued.
            _ticking = true;

            foreach (var item in pallets)
            {
                var pallet = item.Value;

                pallet.Tick(deltaTime);
            }

            _ticking = false;
        }

        #region static方法部分

        public void _AddPallet(int id, Pallet pallet)
        {
            // The given id overwrites the pallet's own ID before insertion.
            pallet.ID = id;
            _AddOrPendingPallet(pallet);
        }

        public void _RemovePallet(int id)
        {
            _RemoveOrPendingPallet(id);
        }

        #endregion

        #region 枚举

        public Enumerator GetEnumerator()
        {
            return new Enumerator(this);
        }

        #endregion

        #region 辅助函数

        #region private方法部分

        private void _AddOrPendingPallet(Pallet pallet)
        {
            // Outside a tick, a pending removal of this id is applied now, so re-adding keeps the
            // new pallet; during a tick it stays queued and Tick applies it before the addition.
            if (!_ticking && _pendingRemoveList.Remove(pallet.ID))
            {
                pallets.Remove(pallet.ID);
            }
            // During a tick, the live table is being iterated, so the pallet waits in the
            // pending-create table.
            if (_ticking)
            {
                _pendingCreateList.Add(pallet.ID, pallet);
            }
            else
            {
                pallets.Add(pallet.ID, pallet);
            }
        }

        private void _RemoveOrPendingPallet(int id)
        {
            // A pallet that never reached the live table just leaves the pending table, whether or
            // not a tick is running.
            if (_pendingCreateList.Remove(id))
            {
                return;
            }

            // A live pallet cannot leave the table mid-iteration, so its removal is deferred to
            // the next Tick.
            if (_ticking)
            {
                _pendingRemoveList.Add(id);
            }
            else
            {
                pallets.Remove(id);
            }
        }

        private void _Dispose()
        {
            // Enumerating this covers both pending and live pallets, so both are destroyed before
            // the tables are cleared.
            foreach (var item in this)
            {
                Pallet entity = item.Value;
                entity.Destroy();
            }

            _pendingCreateList.Clear();
            pallets.Clear();
        }

        private bool _HasPallet(int id)
        {
            return pallets.ContainsKey(id) || _pendingCreateList.ContainsKey(id);
        }

        private Pallet _GetPallet(int id)
        {
            // Ids queued for removal count as gone here, even though they stay in the table until
            // the next Tick.
            if (pallets.ContainsKey(id) && !_pendingRemoveList.Contains(id))
            {
                return pallets[id];
            }

            if (_pendingCreateList.ContainsKey(id))
            {
                return _pendingCreateList[id];
            }

            return null;
        }

        #endregion

        #endregion
    }
}
