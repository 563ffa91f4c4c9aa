namespace Client.UI.Controller
{
    public partial class UIPetInfoUpGradeOneKeyController
    {
        // The resource of its window.
        private const string kControllerPetInfoUpGradeOSK = "kControllerPetInfoUpGradeOSK";
    }
}
