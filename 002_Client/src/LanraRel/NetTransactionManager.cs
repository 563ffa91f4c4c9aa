/*
 * Tracks request/response transactions keyed by the protocol type that starts them. Outgoing beans
 * go through CheckSendProtocol, which starts the matching transaction and returns its verdict on
 * the send. Incoming beans are fanned out by OnReceiveProtocol to every transaction that
 * registered their type, found through a reverse map. Transactions still waiting are kept in a
 * ticking list and advanced by RealTick until they stop waiting. Disable resets the waiting ones
 * and lets every bean pass unchecked until Enable is called.
 */
using System;
using System.Collections.Generic;
using Unique.Collections;

namespace LanraRel
{
    public class NetTransactionManager
    {
        /// <summary>
        /// Keyed by send type; at most one transaction per send type.
        /// </summary>
        private readonly SortedTable<int, NetTransaction> _netTransactions;
        private readonly List<NetTransaction> _tickingTransactions;
        /// <summary>
        /// Reverse index from a receive type to every send type whose transaction listens for it.
        /// </summary>
        private Dictionary<int, HashSet<int>> _lookupMap;
        private bool _isEnabled;

        public NetTransactionManager()
        {
            _netTransactions = new SortedTable<int, NetTransaction>();
            _tickingTransactions = new List<NetTransaction>();
            _lookupMap = new Dictionary<int, HashSet<int> >();

            Enable();
        }

        public void AddNetTransaction(NetTransaction transaction)
        {
            if (transaction != null)
            {
                // A duplicate send type is logged and ignored; the first registration stays.
                if (_netTransactions.ContainsKey(transaction.SendType))
                {
                    Console.Error.WriteLine("已经添加过的SendType,{0}", transaction.SendType);
                }
                else
                {
                    _netTransactions.Add(transaction.SendType, transaction);

                    var enumerator = transaction.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        // Each receive type the transaction enumerates is mapped back to its send
                        // type, so one response type can feed several transactions.
                        var receiveType = (int)enumerator.Current;
                        HashSet<int> list;
                        if (!_lookupMap.TryGetValue(receiveType, out list))
                        {
                            list = new HashSet<int>();
                            _lookupMap.Add(receiveType, list);
                        }

                        list.Add(transaction.SendType);
                    }
                }
            }
        }

        public bool CheckSendProtocol(IBean bean)
        {
            // While disabled, and for send types with no transaction, every bean is allowed.
            if (!_isEnabled)
            {
                return true;
            }

            var sendType = bean.Type();
            NetTransaction transaction;
            if (_netTransactions.TryGetValue(sendType, out transaction))
            {
                var result = transaction.Start(bean);
                // The Contains check keeps a transaction that is started again while still waiting
                // from being ticked twice per frame.
                if (transaction.IsWaitingComplete() && !_tickingTransactions.Contains(transaction))
                {
                    _tickingTransactions.Add(transaction);
                }

                return result;
            }

            return true;
        }

        public void OnReceiveProtocol(IBean bean)
        {
            if (!_isEnabled)
            {
                return;
            }

            var receiveType = bean.Type();
            HashSet<int> sendTypeList;
            if (_lookupMap.TryGetValue(receiveType, out sendTypeList))
            {
                NetTransaction transaction;
                foreach (var sendType in sendTypeList)
                {
                    // The TryGetValue guard covers reverse-map entries whose transaction is gone;
                    // ClearAllNetTranscation empties the table but leaves _lookupMap as it is.
                    if (_netTransactions.TryGetValue(sendType, out transaction))
                        transaction.OnReceiveProtocol(bean);
                }
            }
        }

        public void ClearAllNetTranscation()
        {
            NetTransaction trans;
            foreach (var transaction in _netTransactions.Values)
            {
                trans = transaction;
                // Waiting transactions are reset before Clear.
                if (trans.IsWaitingComplete())
                {
                    trans.Reset();
                }
                trans.Clear();
            }

            _netTransactions.Clear();
        }

        public void RealTick(float deltaTime)
        {
            // The count is taken before the loop, so only transactions present at the start of
            // this tick are advanced.
            int count = _tickingTransactions.Count;
            if (count > 0)
            {
                for (var i = 0; i < count; i++)
                {
                    var transaction = _tickingTransactions[i];
                    transaction.RealTick(deltaTime);
                }

                // Transactions that stopped waiting during this tick are dropped from the list.
                _tickingTransactions.RemoveAll(transaction => !transaction.IsWaitingComplete());
            }
        }

        public void Disable()
        {
            var count = _tickingTransactions.Count;
            if (count > 0)
            {
                for (var i = 0; i < count; i++)
                {
                    var transaction = _tickingTransactions[i];
                    if (transaction.IsWaitingComplete())
                    {
                        transaction.Reset();
                    }
                }

                _tickingTransactions.Clear();
            }

            // The flag is cleared after waiting transactions are reset, so later sends and
            // receives skip the manager entirely.
            _isEnabled = false;
        }

        public void Enable()
        {
            _isEnabled = true;
        }
    }
}
