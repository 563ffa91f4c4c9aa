/*
 * Writes a ResServerConfig in the layout ResServerConfigBinaryReader expects, field for field and
 * in the same order. The group array must be non-null because its length is written first.
 */
using System.IO;


namespace Unique
{
    public static class ResServerConfigBinaryWriter
    {
        public static void Export(Stream stream, ResServerConfig config)
        {
            // Disposing the writer flushes it and closes the target stream.
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(config.server_group_id);
                writer.Write(config.server_group.Length);

                foreach (ResServerGroup group in config.server_group)
                {
                    writer.Write(group.id);
                    writer.Write(group.name);

                    // A null list is written as count 0, which the reader handles the same way as
                    // an empty list.
                    if (group.first_server != null)
                    {
                        writer.Write(group.first_server.Length);
                        foreach (ResServer server in group.first_server)
                        {
                            writer.Write(server.essential.name);
                            writer.Write(server.essential.weight);
                            writer.Write(server.essential.server_http);
                            writer.Write(server.essential.product_http);
                        }
                    }
                    else
                    {
                        writer.Write(0);
                    }
                    
                    // Uses the same layout as the first list; only the essential fields of each
                    // server are stored.
                    if (group.second_server != null)
                    {
                        writer.Write(group.second_server.Length);
                        foreach (ResServer server in group.second_server)
                        {
                            writer.Write(server.essential.name);
                            writer.Write(server.essential.weight);
                            writer.Write(server.essential.server_http);
                            writer.Write(server.essential.product_http);
                        }
                    }
                    else
                    {
                        writer.Write(0);
                    }
                }
            }
        }
    }
}
