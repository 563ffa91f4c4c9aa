/*
 * Collects, as compile-time constants, the Lua-facing names and error texts for the
 * Unique.StageUnits.StageUnit binding. The first block holds method names, then member names from
 * Sleep to IsDestroyed. After those come the message for a refused constructor, the argument-count
 * errors and the per-member access errors. Because these are const, each value is copied into the
 * code that uses it when that code is compiled, so changing a value means rebuilding its users.
 */
namespace Lua.AutoWrap
{
    /// <summary>
    /// The names StageUnitWrap registers and the errors it raises (an argument-count error is
    /// followed by the count).
    /// </summary>
    public static class StageUnitWrapStrings
    {
        /// <summary>
        /// Entries New through AIPause name methods; __tostring carries the name of Lua's
        /// metamethod that tostring looks up.
        /// </summary>
        public const string New = "New";
        public const string GetClassType = "GetClassType";
        public const string __tostring = "__tostring";
        public const string Destroy = "Destroy";
        public const string DoAction = "DoAction";
        public const string GetMaster = "GetMaster";
        public const string GetModel = "GetModel";
        public const string GetObjectData = "GetObjectData";
        public const string GetPetByOrderType = "GetPetByOrderType";
        public const string GetTransformObject = "GetTransformObject";
        public const string Initialse = "Initialse";
        public const string LoadAI = "LoadAI";
        public const string Tick = "Tick";
        /// <summary>
        /// AIPause has neither an argument-count text nor a member-access text here.
        /// </summary>
        public const string AIPause = "AIPause";
        /// <summary>
        /// From Sleep to IsDestroyed the names are members, and each of these fifteen has an
        /// Error_Get_ text below.
        /// </summary>
        public const string Sleep = "Sleep";
        public const string type = "type";
        public const string metaID = "metaID";
        public const string metaType = "metaType";
        public const string Visible = "Visible";
        public const string HitWithOthers = "HitWithOthers";
        public const string ID = "ID";
        public const string ObjectData = "ObjectData";
        public const string Descriptor = "Descriptor";
        public const string behaviourManager = "behaviourManager";
        public const string eventSource = "eventSource";
        public const string AITemplateID = "AITemplateID";
        public const string PreceptionContext = "PreceptionContext";
        public const string AIDebugString = "AIDebugString";
        public const string IsDestroyed = "IsDestroyed";
        /// <summary>
        /// Message for constructing a unit from a script, which the text states cannot be done.
        /// </summary>
        public const string OnError = "Unique.StageUnits.StageUnit cannot be created from Lua";
        /// <summary>
        /// Eleven argument-count messages follow, one for each method from __tostring to Tick; New,
        /// GetClassType and AIPause have none. Each text ends at the method name.
        /// </summary>
        public const string Error_Args___tostring = "invalid arguments to method: Unique.StageUnits.StageUnit.__tostring";
        public const string Error_Args_Destroy = "invalid arguments to method: Unique.StageUnits.StageUnit.Destroy";
        public const string Error_Args_DoAction = "invalid arguments to method: Unique.StageUnits.StageUnit.DoAction";
        public const string Error_Args_GetMaster = "invalid arguments to method: Unique.StageUnits.StageUnit.GetMaster";
        public const string Error_Args_GetModel = "invalid arguments to method: Unique.StageUnits.StageUnit.GetModel";
        public const string Error_Args_GetObjectData = "invalid arguments to method: Unique.StageUnits.StageUnit.GetObjectData";
        public const string Error_Args_GetPetByOrderType = "invalid arguments to method: Unique.StageUnits.StageUnit.GetPetByOrderType";
        public const string Error_Args_GetTransformObject = "invalid arguments to method: Unique.StageUnits.StageUnit.GetTransformObject";
        public const string Error_Args_Initialse = "invalid arguments to method: Unique.StageUnits.StageUnit.Initialse";
        public const string Error_Args_LoadAI = "invalid arguments to method: Unique.StageUnits.StageUnit.LoadAI";
        public const string Error_Args_Tick = "invalid arguments to method: Unique.StageUnits.StageUnit.Tick";
        /// <summary>
        /// Access errors come in Get and Set forms with the same wording; only Sleep, Visible and
        /// HitWithOthers also have a Set text.
        /// </summary>
        public const string Error_Get_unknown_Variable_Sleep = "attempt to index Sleep on a nil value";
        /// <summary>
        /// This text is identical to the Get text, so the message alone does not tell a failed read
        /// from a failed write.
        /// </summary>
        public const string Error_Set_unknown_Variable_Sleep = "attempt to index Sleep on a nil value";
        public const string Error_Get_unknown_Variable_type = "attempt to index type on a nil value";
        public const string Error_Get_unknown_Variable_metaID = "attempt to index metaID on a nil value";
        public const string Error_Get_unknown_Variable_metaType = "attempt to index metaType on a nil value";
        public const string Error_Get_unknown_Variable_Visible = "attempt to index Visible on a nil value";
        public const string Error_Set_unknown_Variable_Visible = "attempt to index Visible on a nil value";
        public const string Error_Get_unknown_Variable_HitWithOthers = "attempt to index HitWithOthers on a nil value";
        public const string Error_Set_unknown_Variable_HitWithOthers = "attempt to index HitWithOthers on a nil value";
        public const string Error_Get_unknown_Variable_ID = "attempt to index ID on a nil value";
        public const string Error_Get_unknown_Variable_ObjectData = "attempt to index ObjectData on a nil value";
        public const string Error_Get_unknown_Variable_Descriptor = "attempt to index Descriptor on a nil value";
        public const string Error_Get_unknown_Variable_behaviourManager = "attempt to index behaviourManager on a nil value";
        public const string Error_Get_unknown_Variable_eventSource = "attempt to index eventSource on a nil value";
        public const string Error_Get_unknown_Variable_AITemplateID = "attempt to index AITemplateID on a nil value";
        public const string Error_Get_unknown_Variable_PreceptionContext = "attempt to index PreceptionContext on a nil value";
        public const string Error_Get_unknown_Variable_AIDebugString = "attempt to index AIDebugString on a nil value";
        public const string Error_Get_unknown_Variable_IsDestroyed = "attempt to index IsDestroyed on a nil value";
    }
}
