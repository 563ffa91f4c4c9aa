/*
 * Holds one rank definition: two strings, a run of Int32 settings, a description and a scope
 * value, all read from a stream. A static lookup by id caches the table from MetadataManager in a
 * static field on the first successful fetch. When the table or the id is missing, the lookup
 * writes a line to stderr and returns null.
 */
using System;
using System.Security.Cryptography;
using Unique.IO;

namespace Metadata
{
    public sealed class RankTemplate : Template, ILoadable
    {
        public string rankType;                     //ÅÅÐÐÀà±ð
        public string rankName;                     //ÅÅÐÐÔÚ²Ëµ¥ÖÐÏÔÊ¾µÄÃû³Æ
        public int showNum;                         //ÏÔÊ¾ÅÅÃûÉÏÏÞ
        public int rankNum;                         //²âÊÔÅÅ²éÖ¸¶¨ÅÅÃû
        public int totalNum;                        //ÅÅÐÐ½ÚµãÅÅÃûÉÏÏÞ
        public int useOldLevel;                     //ÔÚÏàÍ¬·×Õù¸ÅÂÊÏÂ£¬ÊÇ·ñ²ÉÓÃ¾É·½°¸(1,ÊÇ;0,·ñ)
        public int isCopyRank;                      //ÊÇ·ñ¿½±´ÁíÒ»¸öÅÅÐÐ°ñµÄÊý¾Ý(0.·ñ;ÅÅÐÐID.ÊÇ)

        public int param1;                          //²ÎÊý£¨ÐèÇó´Ë×Ö¶Î, ±ÜÃâ¶à´Î¸ü¸Ä¿Í»§¶Ë, ²»Í¬µÄrankParam[i]º¬ÒåÔÚ´úÂëÖÐ¶¨ÒåºÃ£©
        public int param2;                          //²ÎÊý
        public int param3;                          //²ÎÊý
        public int entranceId;                      //Èë¿ÚID£¨»¹Ã»Íê³É£©
        public int achievementId;                   //³É¾ÍID
        public string desc;                 //ÅÅÃûÃèÊö
        public int roleOrGuild;                     //1. ÅÅÃûÏÔÊ¾ÕßÎª½ÇÉ« 2. ÅÅÃûÏÔÊ¾ÕßÎª°ïÅÉ

        public int serverStep;                      //0.ÔÚËùÓÐÇøÈ¡Ë°×îÈÈÕþ£¬1.ÕýÊ½Çø   ×¢1ÖÐÑ¡È¡µÄÊ±ºò£¬ÕýÊ½Çø¾Í²»»áÓÐÕâ¸öÅÅÐÐÊý¾ÝÁË¡£ÕýÊ½Çø¿Éµ÷ÓÃ2ÖÐµÄÊý¾Ý

        /// <summary>
        /// Shared by all instances. It is set by the first GetRank call that gets a non-null table,
        /// and every later call keeps using that same table object.
        /// </summary>
        private static TemplateTable _templateTable = null;         
        
        public RankTemplate()
        {
        }
        #region ILoadable implementation
        public static RankTemplate GetRank(int rankId)
        {
            if(null == _templateTable)
            {
                _templateTable =  MetadataManager.Instance.GetTemplateTable<RankTemplate>(false);
            }
            if(null != _templateTable)
            {
                if( _templateTable.ContainsKey(rankId)){
                    // The as-cast turns an entry of another type into null rather than throwing.
                    return _templateTable[rankId] as RankTemplate;
                }
                Console.Error.WriteLine("Invalid CumulativeConsumTemplate = {0}.",  rankId);
                return null;
            }
            Console.Error.WriteLine("CumulativeConsumTemplate Error!");
            return null;
        }

        /// <summary>
        /// Sixteen reads in field declaration order, strings and Int32s mixed, with id last. The
        /// stream carries no field names, so this read order is the format.
        /// </summary>
        public override void Load(IOctetsReader reader)
        {
            //Load rankType
            this.rankType = reader.ReadString();
            this.rankName = reader.ReadString();
            this.showNum = reader.ReadInt32();
            this.rankNum = reader.ReadInt32();
            this.totalNum = reader.ReadInt32();
            this.useOldLevel = reader.ReadInt32();
            this.isCopyRank = reader.ReadInt32();
            this.param1 = reader.ReadInt32();
            this.param2 = reader.ReadInt32();
            this.param3 = reader.ReadInt32();
            this.entranceId = reader.ReadInt32();
            this.achievementId = reader.ReadInt32();
            this.desc = reader.ReadString();
            this.roleOrGuild = reader.ReadInt32();
			// serverStep is read after roleOrGuild and before id. A new field has to be read at
			// the same stream position the writer puts it, or every later value shifts.
			this.serverStep = reader.ReadInt32();
            this.id = reader.ReadInt32();
        }
        
        public override ushort GetMetadataType()
        {
            return 10583;
        }
        #endregion
    }
}
