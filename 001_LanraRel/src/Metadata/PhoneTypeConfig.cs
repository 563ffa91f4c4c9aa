/*
 * Holds two lists of phone model names, a block list and an allow list, read from a binary stream.
 * Each check scans one list, compares the given model with each entry's model string, and reports
 * whether any entry matches.
 */
using System;
using Unique.IO;

namespace Metadata
{
    [Serializable]
    public sealed class PhoneTypeConfig : Config
    {
        /// <summary>
        /// Both arrays are null until Load runs, which sizes them from the stream.
        /// </summary>
        public PhoneDetail[] mBlackList;
        public PhoneDetail[] mWhiteList;

        /// <summary>
        /// The comparison uses string.Equals, so it is ordinal and case-sensitive. The scan stops
        /// at the first match, and a model found nowhere returns false.
        /// </summary>
        public bool IsInBlackList(string phoneModel)
        {
            bool ret = false;
            for (int i = 0; i < mBlackList.Length; i++)
            {
                if (phoneModel.Equals(mBlackList[i].mPhoneModel))
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Runs the same scan as IsInBlackList over the allow list.
        /// </summary>
        public bool IsInWhiteList(string phoneModel)
        {
            bool ret = false;
            for (int i = 0; i < mWhiteList.Length; i++)
            {
                if (phoneModel.Equals(mWhiteList[i].mPhoneModel))
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        public override void Load(IOctetsReader reader)
        {
            // The block list is read completely before the allow list. Each list has a count, then
            // a presence flag per slot.
            mBlackList = new PhoneTypeConfig.PhoneDetail[reader.ReadInt32()];
            for (int j = 0; j < mBlackList.Length; j++)
            {
                if (reader.ReadBoolean())
                {
                    mBlackList[j] = (PhoneDetail)MetaFactory.Create((ushort)MetadataType.PhoneTypeConfigDef_phoneDetail);
                    mBlackList[j].Load(reader);
                }
            }
            mWhiteList = new PhoneTypeConfig.PhoneDetail[reader.ReadInt32()];
            for (int j = 0; j < mWhiteList.Length; j++)
            {
                if (reader.ReadBoolean())
                {
                    mWhiteList[j] = (PhoneDetail)MetaFactory.Create((ushort)MetadataType.PhoneTypeConfigDef_phoneDetail);
                    mWhiteList[j].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return (ushort)MetadataType.PhoneTypeConfigDef;
        }

        [Serializable]
        public sealed class PhoneDetail : IMetadata, ILoadable
        {
            public string mPhoneModel;

            public void Load(IOctetsReader reader)
            {
                mPhoneModel = reader.ReadString();
            }

            public ushort GetMetadataType()
            {
                return (ushort)MetadataType.PhoneTypeConfigDef_phoneDetail;
            }
        }
    }
}
