/*
 * Writes an effect-action database in three parts: a header slot, one block per model, and a
 * trailing table of model names and block positions. It then patches the header with the table's
 * position, so a reader can seek straight to the table. The per-action and per-keyframe methods
 * emit fields in the order GFXActionBinaryReader reads them, so a change on one side must be made
 * on the other too.
 */
using UnityEngine;

using System.Collections.Generic;
using System.IO;

namespace Unique
{

public static class GFXActionBinaryWriter
{
    public static void ExportGFXActionDatabase(Stream stream, GFXActionDatabase database)
    {
        // Disposing the BinaryWriter also closes the stream, so the caller cannot write to it
        // afterwards. The stream must be seekable for the header patch.
        using (BinaryWriter writer = new BinaryWriter(stream))
        {
            long startPositionAtStream = stream.Position;
            Debug.Log("<b>ExportGFXActionDatabase: startPositionAtStream: " + startPositionAtStream);

            List<GFXActionDataMapStreamDesc> descs = new List<GFXActionDataMapStreamDesc>();

            //注读取开始Header后，跳转到该处，写入descs数组的起始读取地址
            writer.Write((long)0);

            //写入Model数量
            writer.Write(database.Database.Count);

            // For a stream starting at 0, the header slot takes bytes 0 to 7 and the model count
            // takes 8 to 11, so the first model block is recorded at 12. The reader seeks past
            // this count straight to the table.
            foreach (KeyValuePair<string, GFXActionDataMap> pair in database.Database)
            {
                GFXActionDataMapStreamDesc desc = new GFXActionDataMapStreamDesc();
                // The position is taken before the model name is written, so each block starts
                // with the name string followed by the data map.
                desc.startPositionAtStream = stream.Position;

                writer.Write(pair.Key);
                ExportGFXActionDataMap(writer, pair.Value);

                desc.modelName = pair.Key;
                descs.Add(desc);
            }

            //descs存放的数组
            long descPosition = stream.Position;
            Debug.Log("<b>ExportGFXActionDatabase: descPosition: " + descPosition + " desc.Count: " + descs.Count);
            writer.Write(descs.Count);

            for (int i = 0; i < descs.Count; ++i)
            {
                writer.Write(descs[i].modelName);
                writer.Write(descs[i].startPositionAtStream);
            }

            //接下文结束
            long endPosition = stream.Position;
            // The table's own position is written back into the header slot, and the position then
            // returns to the end, so the stream is left after the data.
            Debug.Log("<b>ExportGFXActionDatabase: endPosition: " + endPosition);
            //回到头
            stream.Position = startPositionAtStream;
            //写入descs数组的起始读取地址
            writer.Write(descPosition);
            //已回到结尾
            stream.Position = endPosition;
        }
    }

    /// <summary>
    /// The string-to-string action map comes first, then every action's data, each section prefixed
    /// by its count.
    /// </summary>
    public static void ExportGFXActionDataMap(BinaryWriter writer, GFXActionDataMap dataMap)
    {
        writer.Write(dataMap.ActionMap.Count);

        foreach (KeyValuePair<string, string> pair in dataMap.ActionMap)
        {
            writer.Write(pair.Key);
            writer.Write(pair.Value);
        }

        writer.Write(dataMap.DataMap.Count);

        foreach (KeyValuePair<string, GFXActionData> pair in dataMap.DataMap)
        {
            ExportGFXActionData(writer, pair.Value);
        }
    }

    /// <summary>
    /// Writes a name and a path in the same two-string layout as an action map entry.
    /// </summary>
    public static void ExportActionData(BinaryWriter writer, string name, string path)
    {
        writer.Write(name);
        writer.Write(path);
    }

    public static void ExportGFXActionData(BinaryWriter writer, GFXActionData data)
    {
        writer.Write(data.Name);
        writer.Write(data.ActionName);
        writer.Write(data.EffectiveTime);
        writer.Write(data.Loop);

        // Sorts the keyframe lists in place, so exporting changes the data passed in. Playback
        // stops each queue at the first frame not yet due, so this stored order is the order
        // playback sees.
        data.SortKeyFrames();

        writer.Write(data.GFXKeyFrames.Count);
        foreach (GFXKeyFrame frame in data.GFXKeyFrames)
        {
            ExportGFXKeyFrame(writer, frame);
        }

        writer.Write(data.SFXKeyFrames.Count);
        foreach (SFXKeyFrame frame in data.SFXKeyFrames)
        {
            ExportSFXKeyFrame(writer, frame);
        }

        writer.Write(data.TouchSenseKeyFrames.Count);
        foreach (TouchSenseKeyFrame frame in data.TouchSenseKeyFrames)
        {
            ExportTouchSenseKeyFrame(writer, frame);
        }

        writer.Write(data.RadialBlurKeyFrames.Count);
        foreach (RadialBlurKeyFrame frame in data.RadialBlurKeyFrames)
        {
            ExportRadialBlurKeyFrame(writer, frame);
        }

        writer.Write(data.InvertColorKeyFrames.Count);
        foreach (InvertColorKeyFrame frame in data.InvertColorKeyFrames)
        {
            ExportInvertColorKeyFrame(writer, frame);
        }
    }

    public static void ExportGFXKeyFrame(BinaryWriter writer, GFXKeyFrame frame)
    {
        // GFXPath and GFXAttachBone must not be null, because BinaryWriter.Write(string) rejects
        // null. Empty strings round-trip, and the player treats an empty path as no effect and an
        // empty bone as no attachment. Eleven floats follow, 44 bytes.
        writer.Write(frame.GFXPath);
        writer.Write(frame.GFXAttachBone);
        writer.Write(frame.StartTime);
        writer.Write(frame.EffectiveTime);
        writer.Write(frame.DisapperTime);

        writer.Write(frame.Position.x);
        writer.Write(frame.Position.y);
        writer.Write(frame.Position.z);
        writer.Write(frame.Rotation.x);
        writer.Write(frame.Rotation.y);
        writer.Write(frame.Rotation.z);
        writer.Write(frame.Rotation.w);
        writer.Write(frame.Scale);
    }

    public static void ExportSFXKeyFrame(BinaryWriter writer, SFXKeyFrame frame)
    {
        writer.Write(frame.EventName);
        writer.Write(frame.StartTime);
    }

    public static void ExportTouchSenseKeyFrame(BinaryWriter writer, TouchSenseKeyFrame frame)
    {
        writer.Write(frame.Index);
        writer.Write(frame.StartTime);
    }

    public static void ExportRadialBlurKeyFrame(BinaryWriter writer, RadialBlurKeyFrame frame)
    {
        // Time, a one-byte flag, the centre's three floats and the range come to 21 bytes per
        // frame.
        writer.Write(frame.Time);
        writer.Write(frame.Enable);
        writer.Write(frame.Center.x);
        writer.Write(frame.Center.y);
        writer.Write(frame.Center.z);
        writer.Write(frame.Range);
    }

    public static void ExportInvertColorKeyFrame(BinaryWriter writer, InvertColorKeyFrame frame)
    {
        // The same time and flag prefix plus four colour channels also come to 21 bytes per frame.
        writer.Write(frame.Time);
        writer.Write(frame.Enable);
        writer.Write(frame.Grayscale.r);
        writer.Write(frame.Grayscale.g);
        writer.Write(frame.Grayscale.b);
        writer.Write(frame.Grayscale.a);
    }
}
}
