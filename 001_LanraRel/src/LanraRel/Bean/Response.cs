/*
 * Holds a username, a response byte buffer, an isauto flag, a token, app, agent and SDK details, a
 * data version, a start time, and OS, platform, mac and device-token values, and moves them to and
 * from an OctetsStream. Strings are kept non-null: both constructors, reset, assign and init
 * either substitute string.Empty for null or set it directly, which marshal relies on when it
 * reads Length. marshal writes a field only when its string or buffer is non-empty or its number
 * is nonzero. String and buffer tags carry length type 1, and numeric tags carry length type 0.
 * unmarshal first calls init and then reads tags until it meets 0.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class Response : IBean
	{
		public const int BEAN_TYPE = 11;
		public int		pIndex;
		public string		username;
		/// <summary>
		/// Always a non-null Octets owned by this instance. The parameterized constructor and
		/// assign fill it with replace instead of storing the caller's reference.
		/// </summary>
		public Octets		response;
		public int		isauto;
		public string		token;
		public string		appId;
		public string		agent;
		public int		sdkType;
		public int		dataVersion;
		public long		startMS;
		public int		os;
		public string		platform;
		public string		mac;
		public string		deviceToken;
		
		public Response(string username, Octets response, int isauto, string token, string appId, string agent, int sdkType, int dataVersion, long startMS, int os, string platform, string mac, string deviceToken)
		{
			this.username = username ?? string.Empty;
			this.response = new Octets(16);
			if (response != null) this.response.replace(response);
			this.isauto = isauto;
			this.token = token ?? string.Empty;
			this.appId = appId ?? string.Empty;
			this.agent = agent ?? string.Empty;
			this.sdkType = sdkType;
			this.dataVersion = dataVersion;
			this.startMS = startMS;
			this.os = os;
			this.platform = platform ?? string.Empty;
			this.mac = mac ?? string.Empty;
			this.deviceToken = deviceToken ?? string.Empty;
		}
		
		public Response() 
		{
			username = string.Empty;
			response = new Octets(16);
			token = string.Empty;
			appId = string.Empty;
			agent = string.Empty;
			platform = string.Empty;
			mac = string.Empty;
			deviceToken = string.Empty;
		}
		
		public void reset() 
		{
			username = string.Empty;
			// clear empties the existing buffer object in place, whereas init allocates a new one.
			response.clear();
			isauto = 0;
			token = string.Empty;
			appId = string.Empty;
			agent = string.Empty;
			sdkType = 0;
			dataVersion = 0;
			startMS = 0;
			os = 0;
			platform = string.Empty;
			mac = string.Empty;
			deviceToken = string.Empty;
		}
		
		public void assign(ref Response b) 
		{
			username = b.username ?? string.Empty;
			// A null source buffer clears this one rather than leaving old bytes in place.
			if (b.response != null) response.replace(b.response); else response.clear();
			isauto = b.isauto;
			token = b.token ?? string.Empty;
			appId = b.appId ?? string.Empty;
			agent = b.agent ?? string.Empty;
			sdkType = b.sdkType;
			dataVersion = b.dataVersion;
			startMS = b.startMS;
			os = b.os;
			platform = b.platform ?? string.Empty;
			mac = b.mac ?? string.Empty;
			deviceToken = b.deviceToken ?? string.Empty;
		}
	
		public Int32 Type() 
		{
			return BEAN_TYPE;
		}
	
		public Int32 reType() 
		{
			return 0;
		}

		public Int32 initSize() 
		{
			return 32;
		}

		public Int32 getPIndex() 
		{
			return pIndex;
		}
		
		public void setPIndex(Int32 pIndex) 
		{
			this.pIndex = pIndex;
		}

		public Int32 maxSize() 
		{
			return 4096;
		}
		
		/// <summary>
		/// Called at the start of unmarshal. It resets the strings and installs a fresh buffer, but
		/// numeric fields such as isauto or startMS keep their prior values when the stream omits
		/// them.
		/// </summary>
		public void init()
		{
			username = string.Empty;
			response = new Octets(16);
			token = string.Empty;
			appId = string.Empty;
			agent = string.Empty;
			platform = string.Empty;
			mac = string.Empty;
			deviceToken = string.Empty;
		}
		
		public static Response create() 
		{
			Response r = new Response();
			return r;
		}

		public OctetsStream marshal(OctetsStream s) 
		{
			// Tag 5 is field id 1 with length type 1. Strings and the buffer use type 1 (5, 9, 17,
			// ...) and numbers use type 0 (12, 28, 32, ...). For example, tag 45 is 11 << 2 | 1,
			// which is platform.
			if (username.Length > 0) s.marshal1(5).marshal(username);
			if (!response.empty()) s.marshal1(9).marshal(response);
			if (isauto != 0) s.marshal1(12).marshal(isauto);
			if (token.Length > 0) s.marshal1(17).marshal(token);
			if (appId.Length > 0) s.marshal1(21).marshal(appId);
			if (agent.Length > 0) s.marshal1(25).marshal(agent);
			if (sdkType != 0) s.marshal1(28).marshal(sdkType);
			if (dataVersion != 0) s.marshal1(32).marshal(dataVersion);
			if (startMS != 0) s.marshal1(36).marshal(startMS);
			if (os != 0) s.marshal1(40).marshal(os);
			if (platform.Length > 0) s.marshal1(45).marshal(platform);
			if (mac.Length > 0) s.marshal1(49).marshal(mac);
			if (deviceToken.Length > 0) s.marshal1(53).marshal(deviceToken);
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s) 
		{
			init();
			
			for (;;) 
			{
				Int32 tag = s.unmarshalUInt1();
				Int32 tlen = tag & 0x3;
				switch (tag >> 2) 
				{
				case 0:
					return s;
				case 1:
					username = s.unmarshalString(tlen);
					break;
				case 2:
					// The buffer is decoded into the Octets instance that init has just created.
					s.unmarshal(response, tlen);
					break;
				case 3:
					isauto = s.unmarshalInt(tlen);
					break;
				case 4:
					token = s.unmarshalString(tlen);
					break;
				case 5:
					appId = s.unmarshalString(tlen);
					break;
				case 6:
					agent = s.unmarshalString(tlen);
					break;
				case 7:
					sdkType = s.unmarshalInt(tlen);
					break;
				case 8:
					dataVersion = s.unmarshalInt(tlen);
					break;
				case 9:
					startMS = s.unmarshalLong(tlen);
					break;
				case 10:
					os = s.unmarshalInt(tlen);
					break;
				case 11:
					platform = s.unmarshalString(tlen);
					break;
				case 12:
					mac = s.unmarshalString(tlen);
					break;
				case 13:
					deviceToken = s.unmarshalString(tlen);
					break;
				case 62:
					pIndex = s.unmarshalInt(tlen);
					break;
				default:
					s.unmarshalSkipVar(tlen);
					break;
				}
			}
		}
	}
}
