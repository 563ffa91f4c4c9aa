/*
 * Reads the twelve localized texts of a revive window, one string per field, in declaration order.
 */
using System.Security.Cryptography;
using Unique.IO;

namespace Metadata
{
    public sealed class UIReviveWindowConfig : Config, ILoadable
    {
        public LocaleText format_0_remainCount;
        public LocaleText format_0_total;
        public LocaleText text_remainCountExhausted;
        public LocaleText text_revive;
        public LocaleText text_cost;
        public LocaleText text_ok;
        public LocaleText text_cancel;
        public LocaleText text_revive_charge_title;
        public LocaleText text_revive_charge_content;
        public LocaleText text_revive_charge_yes;
        public LocaleText text_revive_charge_no;
        public LocaleText text_revive_waiting_server_reply;

        public UIReviveWindowConfig()
        {
        }
        #region ILoadable implementation

        /// <summary>
        /// Twelve string reads, each going into the text member of one LocaleText field. The stream
        /// has no field names, so the read order must match the writer's; a field inserted anywhere
        /// other than its matching position shifts every later text.
        /// </summary>
        public override void Load(IOctetsReader reader)
        {
            this.format_0_remainCount.text = reader.ReadString();
            this.format_0_total.text = reader.ReadString();
            this.text_remainCountExhausted.text = reader.ReadString();
            this.text_revive.text = reader.ReadString();
            this.text_cost.text = reader.ReadString();
            this.text_ok.text = reader.ReadString();
            this.text_cancel.text = reader.ReadString();
            this.text_revive_charge_title.text = reader.ReadString();
            this.text_revive_charge_content.text = reader.ReadString();
            this.text_revive_charge_yes.text = reader.ReadString();
            this.text_revive_charge_no.text = reader.ReadString();
            // No id is read after this. None of the Config classes here read one, while the
            // Template classes end with id.
            this.text_revive_waiting_server_reply.text = reader.ReadString();
        }
        
        public override ushort GetMetadataType()
        {
            return 10760;
        }
        #endregion
    }
}
