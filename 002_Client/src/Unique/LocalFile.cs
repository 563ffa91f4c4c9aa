/*
 * Holds the localized strings for loading text, download hints and message boxes, read from a JSON
 * object whose keys are the ConfigNode constants. There are two ways to build it. The
 * parameterless constructor reads an index JSON file under PathTools.EditorResourceRoot, takes its
 * local_config_path value as a path relative to that root, and parses that file. The string
 * constructor parses JSON that is passed in. Both end in _Json2LoadingBeforeConfig, which fills
 * the fields; the getters only return them, so the values are fixed once construction finishes.
 * The static WriteTo follows the same two-step lookup and copies the resolved file's raw text into
 * local_config.txt under Application.dataPath.
 */
using System.Collections.Generic;
using System.IO;

using UnityEngine;
using Unique;

namespace Unique
{
    public class LocalFile
    {
        /// <summary>
        /// Key names shared by the JSON files. jsonI18N is the index file name and localConfigPath
        /// is the key inside that index; each other key feeds one field below. These are static
        /// fields that are not readonly, so assigning one changes the lookups for every later parse
        /// and write.
        /// </summary>
        public static class ConfigNode
        {
            public static string jsonI18N = "json_i18n";
            public static string localConfigPath = "local_config_path";
            public static string hintResDownloadErr = "hint_res_download_err";
            public static string hintDllDownloadErr = "hint_dll_download_err";
            public static string dllDownloadingText = "dll_downloading_text";
            public static string needToRestartGame = "need_to_restart_game";
            public static string resUnpackText = "res_unpack_text";
            public static string resDownloadingText = "res_downloading_text";
            public static string resLoadingText = "res_loading_text";
            public static string messageNetWork = "message_net_work";
            public static string messageDownloadSize = "message_download_size";
            public static string messageBoxOkText = "message_box_ok_text";
            public static string messageBoxCancelText = "message_box_cancel_text";
            public static string messageBoxTitleText = "message_box_title_text";
            public static string messageApkDownloading = "message_apk_downloading";
            public static string messageBoxGameUpdate = "message_box_game_update";
            public static string messageBoxMemoryLack = "message_box_memory_lack";
            public static string messageBoxUnpackFialedTitle = "message_box_unpack_fialed_title";
            public static string messageBoxUnpackFialedIOEx = "message_box_unpack_fialed_io_exception";
            public static string messageBoxUnpackFialedEx = "message_box_unpack_fialed_exception";
        }

        /// <summary>
        /// Each field stays null until _Json2LoadingBeforeConfig assigns it. If the index or config
        /// file is missing, or the JSON is not an object, every getter returns null.
        /// </summary>
        private string _hint_res_download_err;
        private string _hint_dll_download_err;
        private string _dll_downloading_text;
        private string _need_to_restart_game;
        private string _res_unpack_text;
        private string _res_downloading_text;
        private string _res_loading_text;

        private string _message_network;
        private string _message_download_size;
        private string _message_box_ok_text;
        private string _message_box_cancel_text;
        private string _message_box_title_text;
        private string _message_apk_downloading;
        private string _message_box_game_update;
        private string _message_box_memory_lack;
        private string _message_box_unpack_fialed_title;
        private string _message_box_unpack_fialed_ioEx;
        private string _message_box_unpack_fialed_ex;


        /// <summary>
        /// Two-step lookup. For example, if the index holds {"local_config_path":"cfg/local.json"},
        /// the second path is that value joined onto EditorResourceRoot. A missing file at either
        /// step skips parsing and leaves every field null.
        /// </summary>
        public LocalFile()
        {
            string path = os.path.join(PathTools.EditorResourceRoot,LocalFile.ConfigNode.jsonI18N);
            if (File.Exists(path))
            {
                string json = File.ReadAllText(path);
                Dictionary<string,object> j_i18n = JsonTools.Deserialize(json) as Dictionary<string,object>;
                // The Dictionary indexer throws KeyNotFoundException if the index lacks
                // local_config_path. If the index text is not a JSON object, j_i18n is null and
                // this line throws NullReferenceException.
                path = os.path.join(PathTools.EditorResourceRoot,j_i18n[LocalFile.ConfigNode.localConfigPath].ToString());
                if (File.Exists(path))
                {
                    json = File.ReadAllText(path);
                    _Json2LoadingBeforeConfig(json);
                }
            }
        }
        /// <summary>
        /// Parses the given text directly without touching the file system. LocalFileTools uses
        /// this outside the editor.
        /// </summary>
        public LocalFile(string jsonData)
        {
            _Json2LoadingBeforeConfig(jsonData);
        }

        /// <summary>
        /// The `as` cast turns a JSON array or scalar into null, so that input leaves all fields
        /// unassigned. Otherwise each field is overwritten with the GetStringEx result for its own
        /// key.
        /// </summary>
        private void _Json2LoadingBeforeConfig(string jsonData)
        {
         
            Dictionary<string, object> t_jsonObject = JsonTools.Deserialize(jsonData) as Dictionary<string, object>;
            if (t_jsonObject != null)
            {
                _hint_res_download_err = t_jsonObject.GetStringEx(LocalFile.ConfigNode.hintResDownloadErr);
                _hint_dll_download_err = t_jsonObject.GetStringEx(LocalFile.ConfigNode.hintDllDownloadErr);
                _dll_downloading_text = t_jsonObject.GetStringEx(LocalFile.ConfigNode.dllDownloadingText);
                _need_to_restart_game = t_jsonObject.GetStringEx(LocalFile.ConfigNode.needToRestartGame);
                _res_unpack_text = t_jsonObject.GetStringEx(LocalFile.ConfigNode.resUnpackText);
                _res_downloading_text = t_jsonObject.GetStringEx(LocalFile.ConfigNode.resDownloadingText);
                _res_loading_text = t_jsonObject.GetStringEx(LocalFile.ConfigNode.resLoadingText);
                _message_network = t_jsonObject.GetStringEx(LocalFile.ConfigNode.messageNetWork);
                _message_download_size = t_jsonObject.GetStringEx(LocalFile.ConfigNode.messageDownloadSize);
                _message_box_ok_text = t_jsonObject.GetStringEx(LocalFile.ConfigNode.messageBoxOkText);
                _message_box_cancel_text = t_jsonObject.GetStringEx(LocalFile.ConfigNode.messageBoxCancelText);
                _message_box_title_text = t_jsonObject.GetStringEx(LocalFile.ConfigNode.messageBoxTitleText);
                _message_apk_downloading = t_jsonObject.GetStringEx(LocalFile.ConfigNode.messageApkDownloading);
                _message_box_game_update = t_jsonObject.GetStringEx(LocalFile.ConfigNode.messageBoxGameUpdate);
                _message_box_memory_lack = t_jsonObject.GetStringEx(LocalFile.ConfigNode.messageBoxMemoryLack);
                _message_box_unpack_fialed_title = t_jsonObject.GetStringEx(LocalFile.ConfigNode.messageBoxUnpackFialedTitle);
                _message_box_unpack_fialed_ioEx = t_jsonObject.GetStringEx(LocalFile.ConfigNode.messageBoxUnpackFialedIOEx);
                _message_box_unpack_fialed_ex = t_jsonObject.GetStringEx(LocalFile.ConfigNode.messageBoxUnpackFialedEx);
            }
        }

        /// <summary>
        /// Same index lookup as the parameterless constructor, with the same exceptions for a
        /// missing key or a non-object index. The config text is copied as-is without being parsed.
        /// </summary>
        public static void WriteTo(string pathName = null)
        {
            string path = os.path.join(PathTools.EditorResourceRoot,LocalFile.ConfigNode.jsonI18N);
            if (File.Exists(path))
            {
                string json = File.ReadAllText(path);
                Dictionary<string, object> j_i18n = JsonTools.Deserialize(json) as Dictionary<string, object>;
                path = os.path.join(PathTools.EditorResourceRoot, j_i18n[LocalFile.ConfigNode.localConfigPath].ToString());
                if (File.Exists(path))
                {
                    json = File.ReadAllText(path);
                    // File.CreateText creates the file or truncates an existing one. The using
                    // block disposes the writer, which flushes the text even if Write throws.
                    using (StreamWriter sw = File.CreateText(Application.dataPath + "/local_config.txt"))
                    {
                        sw.Write(json);
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only accessors that return the parsed strings. Nothing assigns the fields after
        /// construction.
        /// </summary>
        public string HintResDownloadErr
        {
            get { return _hint_res_download_err; }
        }
        public string HintDllDownloadErr
        {
            get { return _hint_dll_download_err;}
        }
        public string DllDownloadingText
        {
            get {return _dll_downloading_text;}
        }
        public string NeedToRestartGame
        {
            get{return _need_to_restart_game;}
        }
        public string ResUnpacking
        {
            get{return _res_unpack_text;}
        }
        public string ResDownloading 
        {
            get { return _res_downloading_text; }
        }
        public string ResLoading
        {
            get { return _res_loading_text; }
        }
        public string MessageDownloadSize
        {
            get { return _message_download_size; }
        }
        public string MessageNetwork
        {
            get { return _message_network; }
        }
        public string MessageBoxOk
        {
            get {return _message_box_ok_text;}
        }
        public string MessageBoxCancel
        {
            get {return _message_box_cancel_text;}
        }
        public string MessageBoxTitle
        {
            get {return _message_box_title_text;}
        }
        public string MessageApkDownloading
        {
            get {return _message_apk_downloading;}
        }
        public string MessageBoxGameUpdate
        {
            get {return _message_box_game_update;}
        }
        public string MessageBoxMemoryLack
        {
            get{return _message_box_memory_lack;}
        }

        /// <summary>
        /// These three accessors return the unpack-failure title, I/O-exception text and
        /// general-exception text.
        /// </summary>
        public string Message_box_unpack_fialed_title
        {
            get{return _message_box_unpack_fialed_title;}
        }

        public string Message_box_unpack_fialed_ioEx
        {
            get{return _message_box_unpack_fialed_ioEx;}
        }
        public string Message_box_unpack_fialed_ex
        {
            get{return _message_box_unpack_fialed_ex;}
        }
    }
}
