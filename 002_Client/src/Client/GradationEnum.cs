namespace Client
{
    /// <summary>
    /// Pet gradations as the int UIPetUtility.GetPetBBGradation takes; THREE is the third rebirth.
    /// </summary>
    public static class GradationEnum
    {
        public const int THREE = 3;
    }
}
