/*
 * Parses one mapping entry into its parts. An entry is a resource path, then one separator
 * character, then a four-character digest. The resource types come from the first two folders of
 * the path. Exceptions inside the constructor are caught and logged, and IsValid stays false on
 * any early exit. NeedPreload selects valid prefab entries of certain subtypes. Preload starts
 * loading the path through WebManager and returns null for invalid entries.
 */
using System;
using Unique;
using Unique.Web;

namespace Client.Resource
{
    public class MappingFileInfo
    {
        public MappingFileInfo(string filenameWithDigest)
            : base()
        {
            try
            {
                IsValid = false;

                if (string.IsNullOrEmpty(filenameWithDigest))
                {
                    return;
                }

                if (filenameWithDigest.Length < 4)
                {
                    return;
                }

                // Example: "prefabs/gfx/x_1a2b" (18 chars) gives FileName "prefabs/gfx/x" and MD5
                // "1a2b". The one character before the digest is dropped, whatever it is.
                FileName = filenameWithDigest.Substring(0, filenameWithDigest.Length - 4 - 1);
                MD5 = filenameWithDigest.Substring(filenameWithDigest.Length - 4, 4);

                string[] names = FileName.Split('/');

                if (names.Length > 0)
                {
                    MainType = ResFolderAnalyzer.GetResourceType(names[0]);

                    if (names.Length > 1)
                    {
                        // Only prefabs and solos get a subtype. For other main types, or a path
                        // with one folder, SubType keeps its default value.
                        if (MainType == ResMainType.prefabs)
                        {
                            SubType = ResFolderAnalyzer.GetPrefabsSubType(names[1]);
                        }
                        else if (MainType == ResMainType.solos)
                        {
                            SubType = ResFolderAnalyzer.GetSolosSubType(names[1]);
                        }
                    }
                }

                // Audio and unknown entries stay invalid, so Preload does nothing for them.
                if (MainType != ResMainType.audio && MainType != ResMainType.unknown)
                {
                    IsValid = true;
                }
            }
            catch (Exception e)
            {
                var info = string.Format("ERROR, filenameWithDigest={0}, Exception={1}", filenameWithDigest, e.ToString());

                Console.Error.WriteLine(info);
            }
        }

        public bool NeedPreload()
        {
            if (IsValid && MainType == ResMainType.prefabs)
            {
                if (SubType == ResSubType.gfx ||
                    SubType == ResSubType.location ||
                    SubType == ResSubType.character ||
                    SubType == ResSubType.weapons ||
                    SubType == ResSubType.dropitem ||
                    SubType == ResSubType.ui)
                {
                    return true;
                }
            }

            return false;
        }

        public IWebNode Preload()
        {
            if (IsValid)
            {
                // Returns the web node to the caller; the second argument is passed as null.
                var web = WebManager.LoadWebItem(new WebArgument { localPath = FileName }, null);

                return web;
            }

            return null;
        }

        public override string ToString()
        {
            return string.Format("IsValid={0}!, FileName={1}, MD5={2}, MainType={3}, SubType={4}!", IsValid, FileName, MD5, MainType, SubType);
        }

        
        /// <summary>
        /// Becomes true only at the end of a successful parse; every early return and the catch
        /// leave it false.
        /// </summary>
        public bool IsValid { get; private set; }
        public string FileName { get; private set; }
        public string MD5 { get; private set; }

        public ResMainType MainType { get; private set; }
        public ResSubType SubType { get; private set; }
    };
}
