/*
 * Plain data classes with public fields and no logic, forming a nested tree. The root holds server
 * groups, each group holds two server arrays plus build details, and each server holds an
 * essential part and a detail part. The [Serializable] attribute marks them for serializers that
 * require it.
 */
using System;

namespace Unique
{
	[Serializable]
	public class ResServerConfig
	{
		public string product_version;
		public int server_group_id;
		/// <summary>
		/// Each group lists its servers in two separate arrays plus one build-details object.
		/// </summary>
		public ResServerGroup[] server_group;
	}

	[Serializable]
	public class ResServerGroup
	{
		public int id;
		public string name;
		public ResServer[] first_server;
		public ResServer[] second_server;
		public ProductDetail product_detail;
	}

    [Serializable]
    public class ResServer
    {
        /// <summary>
        /// Splits each server into two objects: one holds endpoints and a weight, the other holds
        /// paths and login settings.
        /// </summary>
        public ResServerEssential essential;
        public ResServerDetail detail;
    }

	[Serializable]
	public class ResServerEssential
	{
		public string name;
		public string server_http;
		public string product_http;
		public string product_update_http;
		public int weight;
    }

    [Serializable]
    public class ResServerDetail
    {
        public string server_path;
        public string product_path;
        public string product_update_path;
        public string host;
        public string user;
        public string password;
        /// <summary>
        /// A flag set alongside both a password and a key string. Nothing in these classes decides
        /// between them.
        /// </summary>
        public bool usekey;
        public string privatekey;
    }

	[Serializable]
	public class ProductDetail
	{
		public string companyName;
		public string finalName;
		public string bundleIdentifier;
		public string version;
		public string iconFolder;
		public string codeSignIdentity; // alias of the certificate, remember to allow app to use private key
		public string provisioningProfile; // name of the provisioning profile
	}
}
