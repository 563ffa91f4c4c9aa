// Stand-in for Unity's engine: UnityEngine.SystemInfo, read from this machine; there is no graphics device.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public static class SystemInfo
	{
		/// <summary>
		/// Always Desktop here, even on a phone, where Unity reports Handheld.
		/// </summary>
		public static DeviceType deviceType { get { return DeviceType.Desktop; } }
		public static string deviceName { get { return Environment.MachineName; } }
		public static string deviceModel { get { return RuntimeInformation.OSArchitecture + " PC"; } }

		/// <summary>A stable id of this machine: a hash of /etc/machine-id (or of the host name).</summary>
		public static string deviceUniqueIdentifier
		{
			get
			{
				string seed = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
				byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(seed));
				return Convert.ToHexString(hash).ToLowerInvariant();
			}
		}

		public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
		public static int processorCount { get { return Environment.ProcessorCount; } }
		public static string processorType { get { return RuntimeInformation.ProcessArchitecture.ToString(); } }
		/// <summary>MHz from /proc/cpuinfo, 0 when unknown.</summary>
		public static int processorFrequency
		{
			get
			{
				try
				{
					foreach (string line in File.ReadLines("/proc/cpuinfo"))
						if (line.StartsWith("cpu MHz"))
							return (int)double.Parse(line.Substring(line.IndexOf(':') + 1).Trim(), System.Globalization.CultureInfo.InvariantCulture);
				}
				catch (IOException) { }
				catch (UnauthorizedAccessException) { }
				return 0;
			}
		}
		/// <summary>
		/// Reports the memory the .NET GC may use, in MB, which a container limit can lower; Unity
		/// reports the machine's physical memory.
		/// </summary>
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }

		/// <summary>
		/// The graphics and feature values from here on are fixed, as for a machine with no GPU or
		/// sensors; Unity reads them from the hardware.
		/// </summary>
		public static int graphicsDeviceID { get { return 0; } }
		public static string graphicsDeviceName { get { return "Null Device"; } }
		public static Rendering.GraphicsDeviceType graphicsDeviceType { get { return Rendering.GraphicsDeviceType.Null; } }
		public static string graphicsDeviceVendor { get { return string.Empty; } }
		public static int graphicsDeviceVendorID { get { return 0; } }
		public static string graphicsDeviceVersion { get { return "NULL 1.0 [1.0]"; } }
		public static int graphicsMemorySize { get { return 0; } }
		public static bool graphicsMultiThreaded { get { return false; } }
		public static int graphicsShaderLevel { get { return 0; } }
		public static int maxTextureSize { get { return 16384; } }
		public static NPOTSupport npotSupport { get { return NPOTSupport.Full; } }
		public static int supportedRenderTargetCount { get { return 0; } }
		public static bool supports2DArrayTextures { get { return false; } }
		public static bool supports3DTextures { get { return false; } }
		public static bool supportsAccelerometer { get { return false; } }
		public static bool supportsAudio { get { return false; } }
		public static bool supportsComputeShaders { get { return false; } }
		public static bool supportsGyroscope { get { return false; } }
		public static bool supportsImageEffects { get { return false; } }
		public static bool supportsInstancing { get { return false; } }
		public static bool supportsLocationService { get { return false; } }
		public static bool supportsMotionVectors { get { return false; } }
		public static bool supportsRawShadowDepthSampling { get { return false; } }
		public static bool supportsRenderTextures { get { return false; } }
		public static bool supportsRenderToCubemap { get { return false; } }
		public static bool supportsShadows { get { return false; } }
		public static bool supportsSparseTextures { get { return false; } }
		public static bool supportsStencil { get { return false; } }
		public static bool supportsVibration { get { return false; } }
	}

	public enum DeviceType
	{
		Unknown,
		Handheld,
		Console,
		Desktop
	}

	public enum NPOTSupport
	{
		None,
		Restricted,
		Full
	}
}

namespace UnityEngine.Rendering
{
	public enum GraphicsDeviceType
	{
		OpenGLES2 = 8,
		OpenGLES3 = 11,
		Null = 4,
		Vulkan = 21
	}
}
