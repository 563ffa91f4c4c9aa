/*
 * Lazily creates one shared LocalFile through Instance. In the editor, LocalFile loads itself from
 * the editor resource files. Elsewhere it parses the text of the Resources asset
 * txt/local_config_path.
 */
using UnityEngine;
using Unique;

namespace Unique
{
    public class LocalFileTools
    {
        private LocalFile _localFile;
        private static LocalFileTools _serverFileTools;

        private LocalFileTools()
        {
            TextAsset t = (TextAsset)Resources.Load("txt/local_config_path");      
            if(os.isEditor)
            {
                _localFile = new LocalFile();
            }
            else
            {
                // If the asset is absent, Resources.Load returns null and t.text throws
                // NullReferenceException.
                _localFile = new LocalFile(t.text);
            }
        }

        private LocalFileTools(string text)
        {
            _localFile = new LocalFile(text);
        }

        /// <summary>
        /// Instance has no locking, so the first access builds the object.
        /// </summary>
        public static LocalFileTools Instance 
        { 
            get
            {
                if (_serverFileTools == null)
                {
                    _serverFileTools = new LocalFileTools();
                }

                return _serverFileTools;
            }
        }


        public LocalFile LocalFile
        {
            get
            {
                return _localFile;
            }
        }
    }
}
