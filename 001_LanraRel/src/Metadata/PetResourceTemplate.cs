/*
 * Reads one pet resource row: the name, the show_super boolean, three path strings, four floats,
 * the demoroom_id integer, and the id last. Reports type code 10516.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class PetResourceTemplate : Template, ILoadable
    {
        public string name;
        public bool show_super;
        public string icon_texture_path;
        public string icon_texture_path_shadow;
        public string model_path;
        public float base_move_speed;
        public float current_move_speed;
        public float scale;
        public float title_height;
        public int demoroom_id;

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            name = reader.ReadString();
            // show_super is a plain boolean value, not a presence flag, so no object follows it in
            // the stream.
            show_super = reader.ReadBoolean();
            icon_texture_path = reader.ReadString();
            icon_texture_path_shadow = reader.ReadString();
            model_path = reader.ReadString();
            base_move_speed = reader.ReadSingle();
            current_move_speed = reader.ReadSingle();
            scale = reader.ReadSingle();
            title_height = reader.ReadSingle();
            demoroom_id = reader.ReadInt32();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10516;
        }
    }
}
