/*
 * Holds interaction settings for an object, read in this order: whether it is interactive, the
 * interaction radius, a localized hint, and a sprite atlas and sprite name.
 */
namespace Metadata
{
    using Unique.IO;

    public sealed class InteractMetadata : ILoadable, IMetadata
    {
        public bool isInteractive;
        public float InteractiveRadius;
        public LocaleText interactHint;
        public string interactSpriteAtlas;
        public string interactSpriteName;

        public void Load(IOctetsReader reader)
        {
            this.isInteractive = reader.ReadBoolean();
            this.InteractiveRadius = reader.ReadSingle();
            // Only the hint's text is read. Its i18n member keeps the true value set by the
            // constructor.
            this.interactHint.text = reader.ReadString();
            this.interactSpriteAtlas = reader.ReadString();
            this.interactSpriteName = reader.ReadString();
        }

        public ushort GetMetadataType()
        {
            return 10336;
        }

        public InteractMetadata()
        {
            this.isInteractive = true;
            this.InteractiveRadius = 2.5f;
            this.interactHint = new LocaleText { i18n = true, text = string.Empty };
        }
    }
}
