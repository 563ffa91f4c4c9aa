/*
 * Holds a rank id and a window name read from a stream. A static lookup returns a loaded record by
 * id, using a table fetched once from MetadataManager and cached in a static field.
 */
using System;
using System.Security.Cryptography;
using Unique.IO;

namespace Metadata
{
    public sealed class RankGotoWinTemplate : Template, ILoadable
    {
        public int rankId;                         //ÅÅÐÐID
        public string gotoWinName;                 //¿ªÆô´°¿ÚÃû

        private static TemplateTable _templateTable = null;         
        
        public RankGotoWinTemplate()
        {
        }
        #region ILoadable implementation
        /// <summary>
        /// The table is fetched lazily. If the fetch returns null, the field stays null and the
        /// next call tries again. A missing id and a missing table each write a line to stderr and
        /// return null.
        /// </summary>
        public static RankGotoWinTemplate GetRankGotoWin(int rankId)
        {
            if(null == _templateTable)
            {
                _templateTable =  MetadataManager.Instance.GetTemplateTable<RankGotoWinTemplate>(false);
            }
            if(null != _templateTable)
            {
                if( _templateTable.ContainsKey(rankId)){
                    return _templateTable[rankId] as RankGotoWinTemplate;
                }
                Console.Error.WriteLine("Invalid CumulativeConsumTemplate = {0}.",  rankId);
                return null;
            }
            Console.Error.WriteLine("CumulativeConsumTemplate Error!");
            return null;
        }

        public override void Load(IOctetsReader reader)
        {
            //Load rankID
            this.rankId = reader.ReadInt32();
            //Load gotoWinName
            this.gotoWinName = reader.ReadString();
            this.id = reader.ReadInt32(); 
        }
        
        public override ushort GetMetadataType()
        {
            return 10582;
        }
        #endregion
    }
}
