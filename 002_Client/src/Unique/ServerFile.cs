/*
 * Holds the version strings, channel, server group name and two lists of server entries. It reads
 * them from JSON keyed by the ServerNode constants and can write the same shape back out. The JSON
 * constructor sets defaults and then overwrites them when the text parses to an object.
 * _Json2ServerGroup turns each object in an array into a ResServerEssential. A PlayerPrefs test
 * flag can force the product version back to its default afterwards. WriteTo builds a dictionary
 * with the same keys, uses _AddServerDetail to turn each list into an array of objects, and
 * serializes the result to a text file.
 */
using System;
using System.Collections.Generic;
using System.IO;

using UnityEngine;
using Unique;

namespace Unique
{
    public class ServerFile
    {
        public static class ServerNode 
        {
            /// <summary>
            /// Read and write use these same names, so a file produced by WriteTo has the layout
            /// the JSON constructor parses.
            /// </summary>
            public static readonly string channel = "channel";
            public static readonly string showVersion = "show_version";
            public static readonly string productVersion = "product_version";   
            public static readonly string serverGroupName = "server_group_name";
            public static readonly string firstServer = "first_server";
            public static readonly string secondServer = "second_server";
            public static readonly string name = "name";
            public static readonly string weight = "weight";
            public static readonly string serverHttp = "server_http";
            public static readonly string productHttp = "product_http";
            
        }
        private string _showVersion;
        private string _productVersion;
        private string _channel;
        private string _serverGroupName;
        private List<ResServerEssential> _firstServer;
        private List<ResServerEssential> _secondServer;

        /// <summary>
        /// Default values. Both lists start empty rather than null, so the getters and
        /// ServerFileTools can read them without null checks.
        /// </summary>
        public ServerFile()
        {
            _showVersion = "0.1.0.0";
            _productVersion = "0.1.0.0";
            _channel = "unknown";
            _serverGroupName = string.Empty;
            _firstServer = new List<ResServerEssential>();
            _secondServer = new List<ResServerEssential>();

        }
        public ServerFile(string jsonData)
        {
            _showVersion = "0.1.0.0";
            _productVersion = "0.1.0.0";
            _channel = "unknown";
            _serverGroupName = string.Empty;
            _firstServer = new List<ResServerEssential>();
            _secondServer = new List<ResServerEssential>();

            // If the text is not a JSON object, the `as` cast gives null and every default above
            // stays in place.
            Dictionary<string,object> t_jsonObject = JsonTools.Deserialize(jsonData) as Dictionary<string,object>;
            if(t_jsonObject != null)
            {
                _showVersion = t_jsonObject.GetStringEx(ServerFile.ServerNode.showVersion);
                _productVersion = t_jsonObject.GetStringEx(ServerFile.ServerNode.productVersion);
                _channel = t_jsonObject.GetStringEx(ServerFile.ServerNode.channel);
                _serverGroupName = t_jsonObject.GetStringEx(ServerFile.ServerNode.serverGroupName);
                _Json2ServerGroup(t_jsonObject,ServerFile.ServerNode.firstServer,ref _firstServer);
                _Json2ServerGroup(t_jsonObject,ServerFile.ServerNode.secondServer,ref _secondServer);
              
            }
            if(PlayerPrefs.HasKey(Client.MBDebugConsole.keyPlayerPrefs_TestP0))
            {
                int testValue = PlayerPrefs.GetInt(Client.MBDebugConsole.keyPlayerPrefs_TestP0,0);
                if(testValue == 1)
                {
                    _productVersion = "0.1.0.0";
                     Console.WriteLine("firstVersion failed and it's a replace the first revison");
                }
            }

        }

        /// <summary>
        /// Appends to the given list without clearing it first. A null array from GetListEx adds
        /// nothing, and elements that are not objects are skipped. For example, [obj, "x", obj]
        /// adds two entries in order.
        /// </summary>
        private  void _Json2ServerGroup(Dictionary<string,object> jsonObjects, string node,ref List<ResServerEssential> group)
        {
            List<object> servers = jsonObjects.GetListEx(node);
            if(servers != null)
            {
                for(int i = 0; i < servers.Count; i++)
                {
                    Dictionary<string,object> serverDetail = servers[i] as Dictionary<string,object>;
                    if(serverDetail != null)
                    {
                        ResServerEssential server = new ResServerEssential();
                        server.name = serverDetail.GetStringEx(ServerFile.ServerNode.name);
                        server.weight = serverDetail.GetInt32Ex(ServerFile.ServerNode.weight);
                        server.server_http = serverDetail.GetStringEx(ServerFile.ServerNode.serverHttp);
                        server.product_http = serverDetail.GetStringEx(ServerFile.ServerNode.productHttp);

                        group.Add(server);
                    }
                }
            }
        }

        /// <summary>
        /// Reads no fields of this instance; everything written comes from the arguments. A null
        /// server list throws NullReferenceException inside _AddServerDetail before the file is
        /// opened.
        /// </summary>
        public  void WriteTo( string showVersion,string productVersion,string channel,string serverGroupName,List<ResServerEssential> firstSever,List<ResServerEssential> secondServer,string txtPath = null)
        {
            Dictionary<string,object> serverFileJson = new Dictionary<string, object>();
            
            serverFileJson.Add(ServerFile.ServerNode.showVersion,showVersion);
            serverFileJson.Add(ServerFile.ServerNode.productVersion,productVersion);
            serverFileJson.Add(ServerFile.ServerNode.channel,channel);
            serverFileJson.Add(ServerFile.ServerNode.serverGroupName,serverGroupName);

            _AddServerDetail(ref serverFileJson,firstSever,ServerFile.ServerNode.firstServer);
            _AddServerDetail(ref serverFileJson,secondServer,ServerFile.ServerNode.secondServer);

            // With no path given, the file goes to server_version.txt under Application.dataPath.
            // File.CreateText truncates an existing file.
            if(txtPath == null)
            {
                txtPath = Application.dataPath + "/server_version.txt";
            }

         
            using (StreamWriter sw = File.CreateText(txtPath))
            {
                string json = JsonTools.Serialize(serverFileJson);
                sw.Write(json);
            }
        }
        /// <summary>
        /// Each entry becomes an object with the four ServerNode keys, keeping list order; an empty
        /// list writes an empty array. Dictionary.Add throws ArgumentException if node is already
        /// present in dit.
        /// </summary>
        private  void _AddServerDetail(ref Dictionary<string,object> dit,List<ResServerEssential> server,string node)
        {
            List<object> t_list = new List<object>();
            for(int i = 0; i < server.Count; i++)
            {
                Dictionary<string,object> ddd = new Dictionary<string, object>();
                ddd.Add(ServerFile.ServerNode.name,server[i].name);
                ddd.Add(ServerFile.ServerNode.weight,server[i].weight);
                ddd.Add(ServerFile.ServerNode.serverHttp,server[i].server_http);
                ddd.Add(ServerFile.ServerNode.productHttp,server[i].product_http);
               
                t_list.Add(ddd);
            }
            dit.Add(node,t_list);
        }

        public string ShowVersion
        {
            get { return _showVersion;}
        }

        public string ProductVersion
        {
            get { return _productVersion;}
        }

        public string Channel
        {
            get { return _channel;}
        }

        public string ServerGroupName
        {
            get { return _serverGroupName;}
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers that change it change this
        /// ServerFile.
        /// </summary>
        public List<ResServerEssential> FirstServer
        {
            get { return _firstServer;}
        }

        public List<ResServerEssential> SecondServer
        {
            get { return _secondServer;}
        }

    }
}
