/*
 * Defers opening the pet resonance upgrade result to the next LateTick.
 * FireUpgradePlayerPetResonance stores the from and to ids and raises a flag, and LateTick
 * consumes that flag once. The ids stay readable through the properties until Clear resets them.
 * SetUIFightPetVisible is a separate static helper for the fight pet controller.
 */
using Client.Character;
using Lua;

namespace Client.UI
{
    [Wrappable]
    public class UIPetManager
    {
        public static readonly UIPetManager Instance = new UIPetManager();


        private int _fromResonanceId;
        private int _toResonanceId;
        private bool _tickResonance;


        public void LateTick()
        {
            if (_tickResonance)
            {
                // If several fires arrive before one tick, only the last pair of ids is kept and
                // the view opens once.
                _OpenUpgradePlayerPetResonance();
                _tickResonance = false;
            }
        }

        public void Clear()
        {
            _fromResonanceId = 0;
            _toResonanceId = 0;
            _tickResonance = false;
        }

        public void FireUpgradePlayerPetResonance(int fromResonanceId, int toResonanceId)
        {
            _fromResonanceId = fromResonanceId;
            _toResonanceId = toResonanceId;
            _tickResonance = true;
        }

        public static void SetUIFightPetVisible(bool active)
        {
            UIFightPetController controller = GameUIControllerManager.Instance.GetController<UIFightPetController>();
            // Does nothing while the controller is missing or not yet initialised.
            if (controller != null && controller.Inited)
            {
                controller.SetHostPlayerVisible(active);
            }
        }

        #region private

        private void _OpenUpgradePlayerPetResonance()
        {
            UIPetsMainCS.SwitchUIPetsResonanceResult(true);
        }

        #endregion

        public int FromResonanceId { get { return _fromResonanceId; } }
        public int ToResonanceId { get { return _toResonanceId; } }
    }
}
