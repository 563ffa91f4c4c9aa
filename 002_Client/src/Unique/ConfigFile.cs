/*
 * Turns a JSON config string into typed settings for GM switches, dll, resource and product
 * updates, inner versions, server list and notice paths, and localization. ConfigNode holds the
 * JSON key strings, and both constructors first set the same defaults. The string constructor then
 * deserializes with JsonTools and lets each table it finds replace those defaults. The values are
 * exposed through properties, some read-only and some settable, plus the public test and
 * sdk_region fields. Serialize returns an empty string and writes nothing out.
 */
using System.Collections.Generic;
using Lua;
using Unique;

namespace Unique
{
    [Wrappable]
    public class ConfigFile
    {
        /// <summary>
        /// Key names looked up in the deserialized dictionary. gmTools, dll, resource, product,
        /// innerVersion, someUrl and localization name nested tables, and the rest are keys inside
        /// those tables or at the top level.
        /// </summary>
        public static class ConfigNode
        {
            public static string test;
            public static string chargeUrl;
            public static string serverListRefreshTime;
            public static string wechatID;

            public static string resource;
            public static string resDownloadToggle;
            public static string resVersion;

            public static string dll;
            public static string dllDownloadToggle;
            public static string dllPath;
            public static string dllVersion;

            public static string product;
            public static string proVersion;
            public static string proPath;

            public static string gmTools;
            public static string gmCommondToggle;
            public static string gmShowHideServer;
            public static string gmUpdateApkInner;
            public static string gmInnerAnnoucement;
            public static string gmFirstChargeToggle;
            public static string gmWechatToggle;
            public static string gmToggleHide;
            public static string gmappleiap;

            public static string innerVersion;
            public static string serverTrueVersion;
            public static string serverVersion;
            public static string arpgPrgVersion;
            public static string arpgResVersion;

            public static string someUrl;
            public static string serverListPaths;
            public static string noticePaths;

            public static string localization;
            public static string languageType;
            public static string auditType;

            static ConfigNode()
            {
                test = "test";
                chargeUrl = "http://updates.example/charge.php";
                serverListRefreshTime = "serverListRefreshTime";
                wechatID = "wechatID";

                resource = "resource";
                resDownloadToggle = "resDownloadToggle";
                resVersion = "resVersion";

                dll = "dll";
                dllDownloadToggle = "dllDownloadToggle";
                dllPath = "dllPath";
                dllVersion = "dllVersion";

                product = "product";
                proVersion = "proVersion";
                proPath = "proPath";

                gmTools = "gmTools";
                gmCommondToggle = "gmCommondToggle";
                gmShowHideServer = "gmShowHideServer";
                gmUpdateApkInner = "gmUpdateApkInner";
				gmInnerAnnoucement = "gmInnerAnnoucement";
				gmFirstChargeToggle = "gmFirstChargeToggle";
				gmWechatToggle = "gmWechatToggle";
				gmToggleHide = "gmToggleHide";
				gmappleiap = "gmappleiap";



                innerVersion = "innerVersion";
                serverTrueVersion = "serverTrueVersion";
                serverVersion = "serverVersion";
                arpgPrgVersion = "arpgPrgVersion";
                arpgResVersion = "arpgResVersion";

                someUrl = "someUrl";
                serverListPaths = "serverListPaths";
                noticePaths = "noticePaths";

                localization = "localization";
                languageType = "languageType";
                auditType = "auditType";
            }
        }

        /// <summary>
        /// A public field with no property, filled from the test key by the JSON constructor.
        /// </summary>
        public string test;

        private string _chargeUrl;
        private float _serverListRefreshTime;

        private bool _gmCommondToggle;
        /// <summary>
        /// Neither constructor sets this field or _gmappleiap, so both stay false unless the
        /// gmTools table provides them.
        /// </summary>
        private bool _gmShowHideServer;
        private bool _gmInnerAnnoucement;
        private bool _gmUpdateApkInner;
        private bool _gmFirstChargeToggle;
        private bool _gmWechatToggle;
        private bool _gmToggleHide;
		private bool _gmappleiap;

		/// <summary>
		/// This field, _dllVersion and _resDownLoadToggle also start as false or 0 when no JSON
		/// table overrides them.
		/// </summary>
		private bool _dllDownLoadToggle;
        private string _dllPath;
        private int _dllVersion;

        private bool _resDownLoadToggle;
        private string _resVersion;

        private string _proVersion;
        private string _proUpdatePath;

        private int _serverTrueVersion;
        private string _serverVersion;
        private string _arpgPrgVersion;
        private string _arpgResVersion;

        private List<string> _serverListPaths;
        private List<string> _noticePaths;

        private string _wechatID;

        /// <summary>
        /// _languageType and _auditType start at their enums' zero value. sdk_region starts at 1
        /// and is overwritten with the raw language number from JSON.
        /// </summary>
        private Metadata.LanguageType _languageType;
        public int sdk_region;
        private Metadata.AuditType _auditType;

        /// <summary>
        /// Both constructors set the same defaults field by field, so a changed default has to be
        /// made in each.
        /// </summary>
        public ConfigFile()
        {
            test = string.Empty;
            _chargeUrl = string.Empty;
            _serverListRefreshTime = 60;
            _gmCommondToggle = true;
            _gmInnerAnnoucement = true;
            _gmUpdateApkInner = true;
            _gmFirstChargeToggle = true;
            _gmWechatToggle = true;
            _gmToggleHide = true;

            // Default dll archive path, replaced by dllPath when a dll table exists.
            _dllPath = "Assets/Libraries/dll/dll.7z";

            _resVersion = "1.0.0.1";
            
            _proVersion = "1.0.0.1";
            _proUpdatePath = "Assets/Res/product/pro.7z";
            _serverTrueVersion = 5;
            _serverVersion = string.Empty;
            _arpgPrgVersion = string.Empty;
            _arpgResVersion = string.Empty;

            _serverListPaths = new List<string>();
            _noticePaths = new List<string>();
            _wechatID = string.Empty;
            sdk_region = 1;
        }

        /// <summary>
        /// Sets the defaults, then overlays values from jsonData. When the data does not
        /// deserialize to a string-keyed dictionary, every default stays.
        /// </summary>
        public ConfigFile(string jsonData)
        {
            test = string.Empty;
            _chargeUrl = string.Empty;
            _serverListRefreshTime = 60;
            _gmCommondToggle = true;
            _gmInnerAnnoucement = true;
            _gmUpdateApkInner = true;
            _gmFirstChargeToggle = true;
            _gmWechatToggle = true;
            _gmToggleHide = true;

            _dllPath = "Assets/Libraries/dll/dll.7z";

            _resVersion = "1.0.0.1";
            _proVersion = "1.0.0.1";
            _proUpdatePath = "Assets/Res/product/pro.7z";
            _serverTrueVersion = 5;
            _serverVersion = string.Empty;
            _arpgPrgVersion = string.Empty;
            _arpgResVersion = string.Empty;

            _serverListPaths = new List<string>();
            _noticePaths = new List<string>();
            _wechatID = string.Empty;
            sdk_region = 1;
            var data = JsonTools.Deserialize(jsonData) as Dictionary<string, System.Object>;
            if (data != null)
            {
                test = data.GetStringEx(ConfigNode.test);
                _chargeUrl = data.GetStringEx(ConfigNode.chargeUrl);
                // Passes 60 as the second argument, matching the constructor default.
                _serverListRefreshTime = data.GetFloatEx(ConfigNode.serverListRefreshTime, 60);
                _wechatID = data.GetStringEx(ConfigNode.wechatID);

                // The dictionary indexer throws KeyNotFoundException when gmTools is absent, so
                // this key must be present, as must resource, product and innerVersion below. A
                // present value that is not an object only skips the table.
                var gmTable = data[ConfigNode.gmTools] as Dictionary<string, System.Object>;
                if (gmTable != null)
                {
                    // Each switch takes whatever GetBoolEx returns for its key, replacing the true
                    // defaults set above.
                    _gmCommondToggle = gmTable.GetBoolEx(ConfigNode.gmCommondToggle);
                    _gmShowHideServer = gmTable.GetBoolEx(ConfigNode.gmShowHideServer);
                    _gmInnerAnnoucement = gmTable.GetBoolEx(ConfigNode.gmInnerAnnoucement);
                    _gmUpdateApkInner = gmTable.GetBoolEx(ConfigNode.gmUpdateApkInner);
                    _gmFirstChargeToggle = gmTable.GetBoolEx(ConfigNode.gmFirstChargeToggle);
                    _gmWechatToggle = gmTable.GetBoolEx(ConfigNode.gmWechatToggle);
                    _gmToggleHide = gmTable.GetBoolEx(ConfigNode.gmToggleHide);
					_gmappleiap = gmTable.GetBoolEx(ConfigNode.gmappleiap);
				}

				object dllTableValue = null;
				// dll is optional: TryGetValue leaves dllTableValue null when the key is missing,
				// and the table is skipped.
				data.TryGetValue(ConfigNode.dll, out dllTableValue);
				if (dllTableValue != null)
				{
					var dllTable = dllTableValue as Dictionary<string, System.Object>;
					if (dllTable != null)
					{
						//dll下载开关
						_dllDownLoadToggle = dllTable.GetBoolEx(ConfigNode.dllDownloadToggle);
						_dllPath = dllTable.GetStringEx(ConfigNode.dllPath);
						_dllVersion = dllTable.GetInt32Ex(ConfigNode.dllVersion);
					}
				}

                // Another indexer lookup, so resource must exist in the JSON.
                var resTable = data[ConfigNode.resource] as Dictionary<string, System.Object>;
                if (resTable != null)
                {
                    _resDownLoadToggle = resTable.GetBoolEx(ConfigNode.resDownloadToggle);
                    _resVersion = resTable.GetStringEx(ConfigNode.resVersion);
                }

                // When present, the product table replaces both _proVersion and _proUpdatePath.
                var proTable = data[ConfigNode.product] as Dictionary<string, System.Object>;
                if (proTable != null)
                {
                    _proVersion = proTable.GetStringEx(ConfigNode.proVersion);
                    _proUpdatePath = proTable.GetStringEx(ConfigNode.proPath);
                }

                var innerVersionTable = data[ConfigNode.innerVersion] as Dictionary<string, System.Object>;
                if (innerVersionTable != null)
                {
                    // These replace the defaults (5 and empty strings) only when an innerVersion
                    // table is present, and the values are echoed to the console.
                    _serverTrueVersion = innerVersionTable.GetInt32Ex(ConfigNode.serverTrueVersion);
                    _serverVersion = innerVersionTable.GetStringEx(ConfigNode.serverVersion);
                    _arpgPrgVersion = innerVersionTable.GetStringEx(ConfigNode.arpgPrgVersion);
                    _arpgResVersion = innerVersionTable.GetStringEx(ConfigNode.arpgResVersion);
                    Console.WriteLine(string.Format("----服务器数据 Version:{0} serverVersion: {1}  arpgPrgVersion:{2}  arpgResVersion:{3}", _serverTrueVersion, _serverVersion, _arpgPrgVersion, _arpgResVersion));
                }

				object listObject = null;
				// someUrl is optional. When it is a table, both path lists are rebuilt from it
				// with each element turned into its string form, replacing the empty default
				// lists.
				if (data.TryGetValue(ConfigNode.someUrl, out listObject) && listObject != null)
				{
                	var someTable = listObject as Dictionary<string, System.Object>;
                    if (someTable != null)
                	{
                    	var serverListJsonList = someTable.GetListEx(ConfigNode.serverListPaths);
                   		var noticeJsonList = someTable.GetListEx(ConfigNode.noticePaths);
						_serverListPaths = serverListJsonList.ConvertAll(item => item.ToString());
						_noticePaths = noticeJsonList.ConvertAll(item => item.ToString());
                	}
           		}

				object localizationObject = null;
				if (data.TryGetValue(ConfigNode.localization, out localizationObject) && localizationObject != null)
				{
					var localizationTable = localizationObject as Dictionary<string, System.Object>;
					if (localizationTable != null)
					{
						// sdk_region takes the raw number before any range check, while
						// _languageType changes only for 0 to 6. For example, 9 sets sdk_region to
						// 9 and leaves _languageType at its previous value, while 3 sets both.
						int localTypeValue = localizationTable.GetInt32Ex(ConfigNode.languageType);
						sdk_region = localTypeValue;
						if (localTypeValue >= 0 && localTypeValue < 7)
						{
							_languageType = (Metadata.LanguageType)localTypeValue;
						}

						// Only 0, 1 and 2 become an audit type, and any other value keeps the
						// default.
						int auditTypeValue = localizationTable.GetInt32Ex(ConfigNode.auditType);
						if (auditTypeValue >= 0 && auditTypeValue < 3)
						{
							_auditType = (Metadata.AuditType)auditTypeValue;
						}
					}
				}
            }
        }

        /// <summary>
        /// Returns an empty string and writes out no field.
        /// </summary>
        public string Serialize()
        {
            return string.Empty;
        }

        /// <summary>
        /// ChargeURL and the Gm properties down to Gmappleiap are read-only, so these values come
        /// only from the constructors.
        /// </summary>
        public string ChargeURL
        {
            get { return _chargeUrl; }
        }

        public bool GmCommondToggle
        {
            get { return _gmCommondToggle; }
        }

        public bool GmShowHideServer
        {
            get { return _gmShowHideServer; }
        }

        public bool GmInnerAnnoucement
        {
            get { return _gmInnerAnnoucement; }
        }

        public bool GmUpdateApkInner
        {
            get { return _gmUpdateApkInner; }
        }

        public bool GgmFirstChargeToggle
        {
            get { return _gmFirstChargeToggle; }
        }

        public bool GmToggleHide
        {
            get { return _gmToggleHide; }
        }

        public bool Gmappleiap
        {
            get { return _gmappleiap; }
        }

        /// <summary>
        /// The dll, resource, product and version properties from here on have setters, so their
        /// values can replace what the constructor read from JSON.
        /// </summary>
        public bool DllDownLoadToggle
        {
            get { return _dllDownLoadToggle; }
            set { _dllDownLoadToggle = value; }
        }
        public string DllPath
        {
            get { return _dllPath; }
            set { _dllPath = value; }
        }
        public int DllVersion
        {
            get { return _dllVersion; }
            set { _dllVersion = value; }
        }
        public bool ResDownLoadToggle
        {
            get { return _resDownLoadToggle; }
            set { _resDownLoadToggle = value; }
        }
        public string ResVersion
        {
            get { return _resVersion; }
            set { _resVersion = value; }
        }
        public string ProVersion
        {
            get { return _proVersion; }
            set { _proVersion = value; }
        }
        public string ProUpdatePath
        {
            get { return _proUpdatePath; }
            set { _proUpdatePath = value; }
        }
        public int ServerTrueVersion
        {
            get { return _serverTrueVersion; }
            set { _serverTrueVersion = value; }
        }
        public string ServerVersion
        {
            get { return _serverVersion; }
            set { _serverVersion = value; }
        }
        public string ArpgPrgVersion
        {
            get { return _arpgPrgVersion; }
            set { _arpgPrgVersion = value; }
        }
        public string ArpgResVersion
        {
            get { return _arpgResVersion; }
            set { _arpgResVersion = value; }
        }
        /// <summary>
        /// The getter returns the stored list itself, so changes a caller makes to it show up in
        /// this config.
        /// </summary>
        public List<string> ServerListPaths
        {
            get { return _serverListPaths; }
            set { _serverListPaths = value; }
        }
        public List<string> NoticePaths
        {
            get { return _noticePaths; }
            set { _noticePaths = value; }
        }

        public float ServerListRefreshTime
        {
            get { return _serverListRefreshTime; }
            set { _serverListRefreshTime = value; }
        }

        /// <summary>
        /// Unlike the other Gm switches, this one has a setter.
        /// </summary>
        public bool GmWechatToggle
        {
            get { return _gmWechatToggle; }
            set { _gmWechatToggle = value; }
        }

        public string WechatID
        {
            get { return _wechatID; }
            set { _wechatID = value; }
        }

        /// <summary>
        /// These setters accept any enum value, without the range checks the constructor applies.
        /// </summary>
        public Metadata.LanguageType languageType
        {
            get { return _languageType; }
            set { _languageType = value; }
        }

        public Metadata.AuditType auditType
        {
            get { return _auditType; }
            set { _auditType = value; }
        }
    }
}
