/*
 * Describes a pallet stage unit: its template ID, its passenger region shape and a scale vector,
 * on top of the shared battle descriptor data. CopyFrom copies these after the base fields. The
 * shape is taken through its Clone() call, while the template ID and scale are assigned directly.
 */
namespace Client.StageUnits
{
    using Unique;
    using Unique.StageUnits;
    using UnityEngine;

    public class PalletUnitDescriptor : BattleStageUnitDescriptor
    {
        public int                              palletTemplateID;

        public Metadata.Shape3DMetadata         shape;

        public Vector3                          scale;

        public PalletUnitDescriptor ()
        {
        }

        public override int type
        {
            get { return (int)StageUnitType.Pallet; }
        }

        protected override StageUnitDescriptor _Create ()
        {
            return new PalletUnitDescriptor ();
        }

        /// <summary>
        /// The source must be a PalletUnitDescriptor with a non-null shape; otherwise the cast
        /// result or shape.Clone() throws.
        /// </summary>
        public override void CopyFrom (StageUnitDescriptor desc)
        {
            base.CopyFrom (desc);
            PalletUnitDescriptor sourceDesc = desc as PalletUnitDescriptor;
            palletTemplateID = sourceDesc.palletTemplateID;
            scale = sourceDesc.scale;
            shape = sourceDesc.shape.Clone ();
        }
    }
}
