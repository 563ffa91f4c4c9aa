/*
 * Reads one room definition in a single fixed stream order: a type, a localized name, two time
 * controller ids, daily limits, an unlock id, a localized date text, three monster strings, stage,
 * difficulty, extra award and revive cost, and finally the record id.
 */
using System.Security.Cryptography;
using Unique.IO;

namespace Metadata
{
    public sealed class RoomTemplate : Template, ILoadable
    {
        public int roomCType;
        public LocaleText roomName;
        public int timeControllerId;
        public int timeControllerId2;
        public int challengeTimerPerDay;
        public int friendAwardTimesPerDay;
        public int joinChallengeTimesPerDay;
        public int unlockId;
        public LocaleText openDateDesc;
        public string firstTeamMonster;
        public string secondTeamMonster;
        public string thirdTeamMonster;
        public int stageId;
        public int difficulty;
        public int exAwardId;
        public int ReviveCost;

        public RoomTemplate()
        {
        }
        #region ILoadable implementation

        public override void Load(IOctetsReader reader)
        {
            this.roomCType = reader.ReadInt32();
            // Localized fields put the string into their text member, while plain string fields
            // take it directly.
            this.roomName.text = reader.ReadString();
            this.timeControllerId = reader.ReadInt32();
            this.timeControllerId2 = reader.ReadInt32();
            this.challengeTimerPerDay = reader.ReadInt32();
            this.friendAwardTimesPerDay = reader.ReadInt32();
            this.joinChallengeTimesPerDay = reader.ReadInt32();
            this.unlockId = reader.ReadInt32();
            this.openDateDesc.text = reader.ReadString();
            this.firstTeamMonster = reader.ReadString();
            this.secondTeamMonster = reader.ReadString();
            this.thirdTeamMonster = reader.ReadString();
            this.stageId = reader.ReadInt32();
            this.difficulty = reader.ReadInt32();
            this.exAwardId = reader.ReadInt32();
            this.ReviveCost = reader.ReadInt32();
            // id comes after ReviveCost. A new field has to be read at the same position the
            // writer puts it, or every later value shifts.
            this.id = reader.ReadInt32();
        }
        
        public override ushort GetMetadataType()
        {
            return 10599;
        }
        #endregion
    }
}
