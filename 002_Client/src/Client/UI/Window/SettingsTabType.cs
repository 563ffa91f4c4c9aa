/*
 * Settings window tabs, with None as zero and four tabs numbered 1 to 4.
 */
using System;

namespace Client.UI.Window
{
    public enum SettingsTabType
    {
        None = 0,
        BasicSettings = 1,
        Console = 2,
        Tips = 3,
        Copyright = 4,
    }
}
