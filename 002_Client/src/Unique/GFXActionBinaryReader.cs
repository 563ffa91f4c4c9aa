/*
 * Reads effect-action data in the layout GFXActionBinaryWriter produces. ImportGFXActionDatabase
 * follows the leading Int64 to a table of model names and stream positions, and it records one
 * descriptor per model without reading the model data. The other methods decode one data map,
 * action or keyframe, with fields in the same order the writer emits them. Each descriptor keeps
 * the reader, so the stream has to stay open for model data to be read later.
 */
using UnityEngine;

using System.IO;

using Unique.IO;

namespace Unique
{
public class GFXActionDataMapStreamDesc
{
	public GFXActionDataMapStreamDesc()
	{
	    modelName = string.Empty;
	}

	public string modelName;
	/// <summary>
	/// Where the writer put the model name string, which comes right before that model's data map.
	/// </summary>
	public long startPositionAtStream;
	public BinaryReader     binaryReader;
	public bool processed;
}

public static class GFXActionBinaryReader
{
	public static void ImportGFXActionDatabase( GFXActionDatabase database, Stream stream )
	{
		OctetsReader reader = new OctetsReader( stream );

		// The file begins with the absolute position of the descriptor table, and the model blocks
		// between header and table are skipped here.
		long startPositionAtStream = reader.ReadInt64();
		Debug.Log( "startPositionAtStream: " + startPositionAtStream );

		stream.Position = startPositionAtStream;

		int dataMapCount = reader.ReadInt32();
		Debug.Log( "dataMapCount: " + dataMapCount );
		for ( int i = 0; i < dataMapCount; ++i )
		{
			string modelName = reader.ReadString();
			long positionAtStream = reader.ReadInt64();

			GFXActionDataMapStreamDesc desc = new GFXActionDataMapStreamDesc();
			desc.modelName = modelName;
			desc.startPositionAtStream = positionAtStream;
			desc.binaryReader = reader;
			desc.processed = false;

			// A model name seen again, in this stream or in one merged earlier into the same
			// database, replaces the older descriptor.
			if ( database.descs.ContainsKey( modelName ) )
			{
				database.descs[modelName] = desc;
			}
			else
			{
				database.descs.Add( modelName, desc );
			}
		}
	}

	public static GFXActionDatabase ImportGFXActionDatabase( Stream stream )
	{
		GFXActionDatabase database = new GFXActionDatabase();

		ImportGFXActionDatabase( database, stream );

		return database;
	}

	/// <summary>
	/// Merges another stream's table into an existing database, and later entries win by model
	/// name.
	/// </summary>
	public static void IncrementGFXAction( GFXActionDatabase database, Stream stream )
	{
		ImportGFXActionDatabase( database, stream );
	}

	public static GFXActionDataMap ImportGFXActionDataMap( BinaryReader reader )
	{
		GFXActionDataMap dataMap = new GFXActionDataMap();

		int actionCount = reader.ReadInt32();
		for ( int j = 0; j < actionCount; ++j )
		{
			string key = reader.ReadString();
			string name = reader.ReadString();

			// This path uses Add, while _IncrementDataMap replaces existing keys and actions by
			// name.
			dataMap.ActionMap.Add( key, name );
		}

		int count = reader.ReadInt32();
		for ( int i = 0; i < count; ++i )
		{
			GFXActionData data = ImportGFXActionData( reader );
			dataMap.DataMap.Add( data.Name, data );
		}

		return dataMap;
	}

	private static void _IncrementDataMap( GFXActionDataMap dataMap, BinaryReader reader )
	{
		int actionCount = reader.ReadInt32();
		for ( int j = 0; j < actionCount; ++j )
		{
			string key = reader.ReadString();
			string name = reader.ReadString();

			if ( dataMap.ActionMap.ContainsKey( key ) )
			{
				dataMap.ActionMap[key] = name;
			}
			else
			{
				dataMap.ActionMap.Add( key, name );
			}
		}

		int count = reader.ReadInt32();
		for ( int i = 0; i < count; ++i )
		{
			GFXActionData data = ImportGFXActionData( reader );

			if ( dataMap.DataMap.ContainsKey( data.Name ) )
			{
				dataMap.DataMap[data.Name] = data;
			}
			else
			{
				dataMap.DataMap.Add( data.Name, data );
			}
		}
	}

	/// <summary>
	/// The field order must match ExportGFXActionData: name, action name, effective time, loop
	/// flag, then counted lists of GFX, SFX, touch-sense, radial blur and invert colour keyframes.
	/// One field read out of order shifts every later read.
	/// </summary>
	public static GFXActionData ImportGFXActionData( BinaryReader reader )
	{
		GFXActionData data = new GFXActionData();

		data.Name = reader.ReadString();
		data.ActionName = reader.ReadString();
		data.EffectiveTime = reader.ReadSingle();
		data.Loop = reader.ReadBoolean();

		int count = reader.ReadInt32();
		for ( int i = 0; i < count; ++i )
		{
			data.GFXKeyFrames.Add( ImportGFXKeyFrame( reader ) );
		}

		count = reader.ReadInt32();
		for ( int i = 0; i < count; ++i )
		{
			data.SFXKeyFrames.Add( ImportSFXKeyFrame( reader ) );
		}

		count = reader.ReadInt32();
		for ( int i = 0; i < count; ++i )
		{
			data.TouchSenseKeyFrames.Add( ImportTouchSenseKeyFrame( reader ) );
		}

		count = reader.ReadInt32();
		for ( int i = 0; i < count; ++i )
		{
			data.RadialBlurKeyFrames.Add( ImportRadialBlurKeyFrame( reader ) );
		}

		count = reader.ReadInt32();
		for ( int i = 0; i < count; ++i )
		{
			data.InvertColorKeyFrames.Add( ImportInvertColorKeyFrame( reader ) );
		}

		return data;
	}

	public static GFXKeyFrame ImportGFXKeyFrame( BinaryReader reader )
	{
		GFXKeyFrame frame = new GFXKeyFrame();

		frame.GFXPath = reader.ReadString();
		frame.GFXAttachBone = reader.ReadString();
		frame.StartTime = reader.ReadSingle();
		frame.EffectiveTime = reader.ReadSingle();
		frame.DisapperTime = reader.ReadSingle();

		frame.Position = new Vector3( reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle() );
		// The rotation is stored as x, y, z, w, which matches both the writer and the Quaternion
		// constructor's argument order.
		frame.Rotation = new Quaternion( reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle() );
		frame.Scale = reader.ReadSingle();

		return frame;
	}

	public static SFXKeyFrame ImportSFXKeyFrame( BinaryReader reader )
	{
		SFXKeyFrame frame = new SFXKeyFrame();

		frame.EventName = reader.ReadString();
		frame.StartTime = reader.ReadSingle();

		return frame;
	}

	public static TouchSenseKeyFrame ImportTouchSenseKeyFrame( BinaryReader reader )
	{
		TouchSenseKeyFrame frame = new TouchSenseKeyFrame();

		frame.Index = reader.ReadInt32();
		frame.StartTime = reader.ReadSingle();

		return frame;
	}

	public static RadialBlurKeyFrame ImportRadialBlurKeyFrame( BinaryReader reader )
	{
		RadialBlurKeyFrame frame = new RadialBlurKeyFrame();

		frame.Time = reader.ReadSingle();
		frame.Enable = reader.ReadBoolean();
		frame.Center = new Vector3( reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle() );
		frame.Range = reader.ReadSingle();

		return frame;
	}

	public static InvertColorKeyFrame ImportInvertColorKeyFrame( BinaryReader reader )
	{
		InvertColorKeyFrame frame = new InvertColorKeyFrame();

		frame.Time = reader.ReadSingle();
		frame.Enable = reader.ReadBoolean();
		// Grayscale is four floats in r, g, b, a order.
		frame.Grayscale = new Color( reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle() );

		return frame;
	}
}
}
