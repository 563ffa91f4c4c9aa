/*
 * Role-creation reply codes, with Count as 5 after the five results, and career bit flags.
 */
namespace Client
{
    namespace Account
    {
        public enum CreateRoleServerReply
        {
            Success = 0,
            DuplicatedName = 1,
            IllegalCharacter = 2,
            BannedWord = 3,
            ParameterError = 4,
            Count = 5
        }
        public enum RoleCareer
        {
            /// <summary>
            /// Each career is its own bit, so None (0) is the only empty value.
            /// </summary>
            None = 0,
            Emberblade = 1 << 0,
            Kitsune = 1 << 1,
            Engineer = 1 << 2,
            Doll = 1 << 3
        }
    }
}
