/*
 * Tag strings passed as the id argument of the Android log helper.
 */
using System;

namespace Client
{
    public class TestinID
    {
        //计时器
        public static String Times = "3160";

        //FPS
        public static String FPS = "3136";
    }
}
