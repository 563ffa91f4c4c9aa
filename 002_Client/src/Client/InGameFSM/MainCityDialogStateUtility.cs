using System.Collections.Generic;
using Metadata;
using Client.Simulator;
using Client.StageUnits;

namespace Client.InGameFSM
{
    /// <summary>
    /// Script-facing helper for the main-city dialog state: before a dialog's cut-scene plays, the
    /// gadgets its stage lists (the ones an animation can pick, see TLAnimAPI.GetGadgets) are
    /// spawned; they are removed again when the state is entered anew or left.
    /// </summary>
    [Lua.Wrappable]
    public class MainCityDialogStateUtility
    {
        public static MainCityDialogStateUtility Instance = new MainCityDialogStateUtility();

        private readonly List<Gadget> _gadgets = new List<Gadget>();

        public void OnEnter()
        {
            _DestroyGadgets();
        }

        public void OnExit()
        {
            _DestroyGadgets();
        }

        /// <summary>
        /// Spawns the gadgets of the stage template mapId; an unknown id spawns nothing.
        /// </summary>
        public void PreSpawnAnimGadgets(int mapId)
        {
            StageTemplate stageTemplate = MetadataManager.Instance.GetTemplate<StageTemplate>(mapId);
            if (stageTemplate == null)
            {
                return;
            }
            foreach (StageUnitMetadata stageUnit in stageTemplate.gadgets)
            {
                GadgetMetadata gadgetMetadata = stageUnit as GadgetMetadata;
                Gadget gadget = gadgetMetadata == null ? null : SimulatorImpl.SpawnGadget(gadgetMetadata);
                if (gadget != null)
                {
                    _gadgets.Add(gadget);
                }
            }
        }

        private void _DestroyGadgets()
        {
            foreach (Gadget gadget in _gadgets)
            {
                SimulatorImpl.DestroyGadget(gadget);
            }
            _gadgets.Clear();
        }
    }
}
