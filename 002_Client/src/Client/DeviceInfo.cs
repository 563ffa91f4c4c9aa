/*
 * Reports device traits; isPad is hard-wired to return false.
 */
using UnityEngine;
using Unique;

namespace Client 
{
    public class DeviceInfo
    {
        public DeviceInfo()
            : base()
        {
        }
    
        public static bool isPad() 
        {
            return false;
        }
    }
}
