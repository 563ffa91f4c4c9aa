/*
 * Reads server selection settings: a per-area server count, three localized labels, then two
 * counted string lists, replacing the lists' contents in place.
 */
using System.Security.Cryptography;
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
    public sealed class ServerConfig : Config, ILoadable
    {
        /// <summary>
        /// The default of 10 holds only until Load, which reads this value first from the stream.
        /// </summary>
        public int area_server_num = 10;//选服界面分区显示，每个区的服的个数
        public LocaleText server_logged;
        public LocaleText server_recommend;
        public LocaleText server_area;

        public List<string> suffix_list = new List<string>();

        public List<string> status_list = new List<string>();

        public ServerConfig()
        {
        }
        #region ILoadable implementation

        public override void Load(IOctetsReader reader)
        {
            this.area_server_num = reader.ReadInt32();//选服界面分区显示，每个区的服的个数
            this.server_logged.text = reader.ReadString();
            this.server_recommend.text = reader.ReadString();
            this.server_area.text = reader.ReadString();

            // Each list is a count followed by that many strings, with no presence flags. A count
            // of 0 leaves the list empty.
            int size = reader.ReadInt32();
            if (null == this.suffix_list)
                this.suffix_list = new List<string>(size);
            else
                this.suffix_list.Clear();
            for (int i = 0; i < size; i++)
            {
                // Adding a null slot first makes index i exist before the write.
                this.suffix_list.Add(null);
                this.suffix_list[i] = reader.ReadString();
            }
            
            // The second list's count comes right after the last suffix string.
            int size1 = reader.ReadInt32();
            if (null == this.status_list)
                this.status_list = new List<string>(size1);
            else
                this.status_list.Clear();
            for (int i = 0; i < size1; i++)
            {
                this.status_list.Add(null);
                this.status_list[i] = reader.ReadString();
            }
        }
        
        public override ushort GetMetadataType()
        {
            return 10624;
        }
        #endregion
    }
}
