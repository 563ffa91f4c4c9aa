/*
 * Picks a random AI id for a player controlled by someone else, from one of three client-config
 * lists: main city, guild or guild war. Each method returns -1 when its list is null or empty.
 */
using UnityEngine;


using Unique;



namespace Client.Character
{
    /// <summary>
    /// 用于非本地玩家AI 选择
    /// </summary>
    static class ElsePlayerAIGenerator
    {
        public static int GenerateAI()
        {
            var ais = Metadata.MetadataManager.Instance.GetConfig<Metadata.ClientConfig>().AIContainer.AI_MainCity;
            if (ais.IsNullOrEmptyEx())
                return -1;
            // The integer overload of Random.Range excludes the upper bound, so the index stays in
            // 0..Length-1. For example, Length 3 gives 0, 1 or 2.
            var index = Random.Range(0, ais.Length);
            return ais[index];
        }
        public static int GenerateGuildAI()
        {
            var ais = Metadata.MetadataManager.Instance.GetConfig<Metadata.ClientConfig>().AIContainer.AI_Guild;
            if (ais.IsNullOrEmptyEx())
                return -1;
            var index = Random.Range(0, ais.Length);
            return ais[index];
        }

        public static int GenerateGuildWarAI()
        {
            var ais = Metadata.MetadataManager.Instance.GetConfig<Metadata.ClientConfig>().AIContainer.AI_GuildWar;
            if (ais.IsNullOrEmptyEx())
                return -1;
            var index = Random.Range(0, ais.Length);
            return ais[index];
        }
    }
}
