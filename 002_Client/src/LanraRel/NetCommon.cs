/*
 * Holds network timing and reconnect settings, plus the set of message type ids whose requests
 * must wait for server confirmation. Init copies each argument into its matching property, which
 * only this class can set, and adds every id from waitConfirmBeanTypes to a shared static set.
 * IsWaitConfirmBeanType is then a hash lookup in that set.
 */
using System;
using System.Collections.Generic;

namespace LanraRel
{
    public static class NetCommon
    {
        /// <summary>
        /// 网络等待显示延迟
        /// </summary>
        public static float waitNetworkDelay { get; private set; }
        /// <summary>
        /// 重连延迟(每间隔重连延迟进行一次重连)
        /// </summary>
        public static float reconnectDelay { get; private set; }
        /// <summary>
        /// 最大重连次数
        /// </summary>
        public static int maxReconnectCount { get; private set; }
        /// <summary>
        /// 待机中重连超时
        /// </summary>
        public static float reconnectTimeoutInIdel { get; private set; }

        /// <summary>
        /// 战斗中重连超时
        /// </summary>
        public static float reconnectTimeoutInBattle { get; private set; }

        /// <summary>
        /// 断开超时(断开后多久停止重连(仅用与显示))
        /// </summary>
        public static float disconnectDelay { get; private set; }
        /// <summary>
        /// 待机超时(最后心跳时间后多久)
        /// </summary>
        public static float keepAliveInterval { get; private set; }

        /// <summary>
        /// Until this runs, every property keeps its default of zero and no type id is in the set.
        /// </summary>
        public static void Init(int maxReconnectCount, float waitNetworkDelay, float reconnectDelay, int[] waitConfirmBeanTypes,
            float idelReconnectTime, float battleReconnectTime, float disconnectDelay, float keepAliveInterval) {
            NetCommon.maxReconnectCount = maxReconnectCount;
            NetCommon.waitNetworkDelay = waitNetworkDelay;
            NetCommon.reconnectDelay = reconnectDelay;
            // The parameter names differ from the properties: idelReconnectTime feeds the idle
            // timeout, battleReconnectTime the battle one.
            NetCommon.reconnectTimeoutInIdel = idelReconnectTime;
            NetCommon.reconnectTimeoutInBattle = battleReconnectTime;
            NetCommon.disconnectDelay = disconnectDelay;
            NetCommon.keepAliveInterval = keepAliveInterval;

            // A null array leaves the set untouched. Repeated Init calls only add ids and never
            // remove earlier ones, and a HashSet stores a repeated id once.
            if (waitConfirmBeanTypes != null) {
                foreach (int type in waitConfirmBeanTypes) {
                    _waitConfirmBeanTypes.Add(type);
                }
            }
        }

        /// <summary>
        /// Static and never cleared here, so ids from all Init calls build up; lookups before any
        /// Init return false.
        /// </summary>
        static readonly HashSet<int> _waitConfirmBeanTypes = new HashSet<int>();

        /// <summary>
        /// 判断该请求是否需要等待服务器同步（目的：防止程序在等待网络贞同步的时候，数据同步出现问题）
        /// </summary>
        /// <param name="beanType">需要的类型</param>
        /// <returns>结果</returns>
        public static bool IsWaitConfirmBeanType(int beanType) {
            return _waitConfirmBeanTypes.Contains(beanType);
        }
    }
}
