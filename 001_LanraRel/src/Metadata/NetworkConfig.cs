/*
 * Reads network timing settings as one Config: an int reconnect limit, six floats in declaration
 * order, then a count-prefixed int array. No id is read.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class NetworkConfig : Config, ILoadable
    {
        public int maxReconnectCount;
        public float waitNetworkDelay;
        public float reconnectDelay;
        public float reconnectTimeoutInIdel;
        public float reconnectTimeoutInBattle;
        public float disconnectDelay;
        public float keepAliveInterval;
        public int[] waitConfirmBeanTypes;

        public override void Load(IOctetsReader reader)
        {
            maxReconnectCount = reader.ReadInt32();
            waitNetworkDelay = reader.ReadSingle();
            reconnectDelay = reader.ReadSingle();
            reconnectTimeoutInIdel = reader.ReadSingle();
            reconnectTimeoutInBattle = reader.ReadSingle();
            disconnectDelay = reader.ReadSingle();
            keepAliveInterval = reader.ReadSingle();
            // The array is rebuilt from its count prefix on each Load. A count of 0 leaves an
            // empty array, not null, so it can be looped over without a null check.
            waitConfirmBeanTypes = new int[reader.ReadInt32()];
            for (int i = 0; i < waitConfirmBeanTypes.Length; i++)
            {
                waitConfirmBeanTypes[i] = reader.ReadInt32();
            }
        }

        public override ushort GetMetadataType()
        {
            return 10422;
        }
    }
}
