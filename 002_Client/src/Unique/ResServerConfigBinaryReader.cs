/*
 * Reads a server configuration from a binary stream in the exact order ResServerConfigBinaryWriter
 * writes it: the group id, a group count, then for each group its id, its name and two
 * count-prefixed server lists. Each server entry is a name, an Int32 weight and two URL strings,
 * and the strings use BinaryReader's length-prefixed format.
 */
using System.IO;
using System.Collections.Generic;


namespace Unique
{
    public static class ResServerConfigBinaryReader
    {
        public static ResServerConfig Import(Stream stream)
        {
            // Disposing the BinaryReader also closes the passed stream, so the caller cannot reuse
            // it afterwards.
            using (BinaryReader texReader = new BinaryReader(stream))
            {
                ResServerConfig config = new ResServerConfig();

                config.server_group_id  = texReader.ReadInt32();
                // A negative count makes the List constructor throw ArgumentOutOfRangeException,
                // and truncated data throws EndOfStreamException from the reads.
                int groupCount          = texReader.ReadInt32();

                List<ResServerGroup> groupList = new List<ResServerGroup>(groupCount);
                for (int i = 0; i < groupCount; i++)
                {
                    ResServerGroup group    = new ResServerGroup();
                    group.id                = texReader.ReadInt32();
                    group.name              = texReader.ReadString();

                    int firstGroupCount     = texReader.ReadInt32();
                    // A count of zero or less leaves first_server as the new group left it, so an
                    // empty array written by the writer does not read back as an empty array.
                    if (firstGroupCount > 0)
                    {
                        List<ResServer> firstList = new List<ResServer>(firstGroupCount);
                        for (int j = 0; j < firstGroupCount; j++)
                        {
                            ResServer server = new ResServer();
                            server.essential = new ResServerEssential();
                            server.essential.name           = texReader.ReadString();
                            server.essential.weight         = texReader.ReadInt32();
                            server.essential.server_http    = texReader.ReadString();
                            server.essential.product_http   = texReader.ReadString();
                            firstList.Add(server);
                        }

                        group.first_server = firstList.ToArray();
                    }

                    // The second list follows the first immediately, with the same per-server
                    // layout.
                    int secondGroupCount    = texReader.ReadInt32();
                    if (secondGroupCount > 0)
                    {
                        List<ResServer> secondList = new List<ResServer>(secondGroupCount);
                        for (int j = 0; j < secondGroupCount; j++)
                        {
                            ResServer server                = new ResServer();
                            server.essential                = new ResServerEssential();
                            server.essential.name           = texReader.ReadString();
                            server.essential.weight         = texReader.ReadInt32();
                            server.essential.server_http    = texReader.ReadString();
                            server.essential.product_http   = texReader.ReadString();
                            secondList.Add(server);
                        }

                        group.second_server = secondList.ToArray();
                    }

                    groupList.Add(group);
                }

                config.server_group = groupList.ToArray();

                return config;
            }
        }
    }
}
