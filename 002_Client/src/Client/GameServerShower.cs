/*
 * Holds a persisted toggle for showing hidden servers. Init does its setup only once. Only when
 * the config file's GmShowHideServer flag is on does it load the saved toggle and register sign
 * gesture 9 at angle 60, whose counter-clockwise stroke flips the toggle and saves it.
 * ShowHideServer is true for any nonzero stored value.
 */
using UnityEngine;
using Unique;
using Client.UserConfig;

namespace Client
{
    public static class GameServerShower
    {
        static int _showHideServer = 0;
        static bool _init = false;

        static GameServerShower()
        {
        }

        public static void Init()
        {
            // The _init guard keeps the gesture from being registered twice.
            if (!_init)
            {
                _SignGesture();
                _init = true;
            }
        }

        static void _SignGesture()
        {
            var _showHideServerSg = false;
            var configFile = ConfigFileTools.Instance.ConfigFile;
            if (null != configFile)
            {
                _showHideServerSg = configFile.GmShowHideServer;
                Console.WriteLine("隐藏服务器：" + _showHideServerSg);
            }
            else
            {
                Console.Error.WriteLine("ConfigFile配置文件不存在。");
            }

            if (_showHideServerSg)
            {
                // The saved toggle is loaded only when the flag is on; otherwise it stays 0 and
                // ShowHideServer reads false.
                _showHideServer = GameUserConfigManager.Instance.LoadValue(UserConfigs.ShowHideServer, 0);
                int signID = 9;
                int angle = 60;
                SignGestureManager.Instance.Add(signID, angle,
                                                delegate(bool clockwise)
                                                {
                                                    if (!clockwise)
                                                    {
                                                        // Clockwise strokes are ignored; 0 becomes 1 and any
                                                        // other value becomes 0, and the new value is saved
                                                        // at once.
                                                        _showHideServer = (_showHideServer == 0) ? 1 : 0;
                                                        GameUserConfigManager.Instance.SaveValue(UserConfigs.ShowHideServer, _showHideServer);
                                                    }
                                                });
            }


        }

        public static bool ShowHideServer { get { int ret = 1; if (_showHideServer == 0) { ret = 0; } return ret != 0; } }
    }
}
