/*
 * Lazily builds one ServerFile from the Resources text asset txt/server_version. Each of its two
 * server lists is wrapped in a ResServerSelector, stored in an array indexed by ServerGroupType.
 * The per-group methods forward to the selector for the requested group.
 */
using UnityEngine;
using Unique;

namespace Unique
{
    public class ServerFileTools
    {
        private ResServerSelector[] _serverGroup;
        private ServerFile _serverFile;
        private static ServerFileTools _serverFileTools;

        private ServerFileTools()
        {
            // The array length is ServerGroupType.num_effective, and only the First and Second
            // slots are filled here. Every lookup casts the group to int as the index, so a value
            // outside the array throws IndexOutOfRangeException.
            _serverGroup = new ResServerSelector[(int)ServerGroupType.num_effective];
            TextAsset t = (TextAsset)Resources.Load("txt/server_version");      
            // If the asset is absent, Resources.Load returns null and t.text throws
            // NullReferenceException.
            _serverFile = new ServerFile(t.text);
            _serverGroup[(int)ServerGroupType.First] = new ResServerSelector(_serverFile.FirstServer);
            _serverGroup[(int)ServerGroupType.Second] = new ResServerSelector(_serverFile.SecondServer);
        }
        
        public static ServerFileTools Instance 
        { 
            get
            {
                if (_serverFileTools == null)
                {
                    _serverFileTools = new ServerFileTools();
                }

                return _serverFileTools;
            }
        }

        public ServerFile GetServerFile()
        {
            return _serverFile;
        }

        public ResServerEssential GetServer(ServerGroupType group)
        {
            return _serverGroup[(int)group].GetServer();
        }

        public ResServerEssential GetNextServer(ServerGroupType group)
        {
            return _serverGroup[(int)group].GetNextServer();
        }

        public int GetNextTimes(ServerGroupType group)
        {
            return _serverGroup[(int)group].NextTimes;
        }

        public int GetCircle(ServerGroupType group)
        {
            return _serverGroup[(int)group].Circle;
        }
        
    }
}
