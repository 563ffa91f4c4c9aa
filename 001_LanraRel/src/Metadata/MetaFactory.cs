using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Metadata
{
	/// <summary>
	/// Creates an empty metadata record from its type number. The numbers are taken from the
	/// classes themselves: every concrete IMetadata class of the loaded assemblies is asked its
	/// GetMetadataType once.
	/// </summary>
	public static class MetaFactory
	{
		public enum MetaType : ushort
		{
			AffixTemplate = 10019,
			ApplicationConfig = 10045,
			CharacterDataGain = 10094,
			CheatToolBlacklistConfig = 10107,
			DevelopmentConfig = 10179,
			GfxSettingConfig = 10277,
			HardwareCapacity = 10278,
			HardwareFilter = 10279,
			HostPlayerInfoConfig = 10333,
			IDRange = 10335,
			MetadataFileData = 10403,
			NPCTemplate = 10430,
			TitleMovieConfig = 10726,
		}

		private static readonly Dictionary<ushort, Type> _types = new Dictionary<ushort, Type>();
		private static readonly HashSet<Assembly> _scanned = new HashSet<Assembly>();

		/// <summary>
		/// Throws when no loaded class has that type number.
		/// </summary>
		public static IMetadata Create(ushort metadataType)
		{
			Type type;
			lock (_types)
			{
				if (!_types.TryGetValue(metadataType, out type))
				{
					_ScanLoadedAssemblies();
					if (!_types.TryGetValue(metadataType, out type))
					{
						throw new InvalidOperationException("Unknown metadata type " + metadataType);
					}
				}
			}
			return (IMetadata)Activator.CreateInstance(type);
		}

		public static IMetadata Create(MetadataType metadataType)
		{
			return Create((ushort)metadataType);
		}

		private static bool _CanHoldMetadata(Assembly assembly)
		{
			Assembly own = typeof(IMetadata).Assembly;
			if (assembly == own)
			{
				return true;
			}
			foreach (AssemblyName reference in assembly.GetReferencedAssemblies())
			{
				if (reference.Name == own.GetName().Name)
				{
					return true;
				}
			}
			return false;
		}

		private static void _ScanLoadedAssemblies()
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (!_scanned.Add(assembly) || assembly.IsDynamic || !_CanHoldMetadata(assembly))
				{
					continue;
				}

				Type[] types;
				try
				{
					types = assembly.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					types = e.Types;
				}

				foreach (Type type in types)
				{
					if (type == null || type.IsAbstract || type.IsInterface || !typeof(IMetadata).IsAssignableFrom(type))
					{
						continue;
					}
					if (!type.IsValueType && type.GetConstructor(Type.EmptyTypes) == null)
					{
						continue;
					}
					try
					{
						IMetadata blank = (IMetadata)RuntimeHelpers.GetUninitializedObject(type);
						_types[blank.GetMetadataType()] = type;
					}
					catch (Exception)
					{
						// A class that cannot name its type number is never created by number.
					}
				}
			}
		}
	}
}
