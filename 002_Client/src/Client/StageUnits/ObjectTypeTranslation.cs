using Unique.StageUnits;

namespace Client.StageUnits
{
    /// <summary>
    /// Object types as the AI's target data holds them: an empty target (ObjectData's cleared
    /// value) has type None.
    /// </summary>
    public enum ObjectTypeTranslation
    {
        INVALID_OBJECT_TYPE = ObjectType.None,
    }
}
