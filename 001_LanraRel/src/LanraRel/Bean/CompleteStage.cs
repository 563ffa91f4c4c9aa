/*
 * Gathers seven integer lists, several integer counters and a nested FightTotalDetails into one
 * record, and converts it to and from a tagged byte stream. Counters go out behind a one-byte tag
 * holding field number and kind, and only when nonzero. Each non-empty list goes out as kind 3
 * with a second byte for the element kind, then a count and the elements. The nested details go
 * under field 30 and are dropped when they add fewer than 3 bytes. unmarshal starts from init,
 * reads tags until a zero tag and skips unknown fields. The used and bought item keys and values
 * are separate lists, written and read each on its own.
 */
namespace LanraRel.Bean
{
    using LanraRel;
    using System;
    using System.Collections.Generic;

    public class CompleteStage : IBean
    {
        public const int BEAN_TYPE = 0x53;
        public int pIndex;
        /// <summary>
        /// Field 1 on the wire, a list of integers.
        /// </summary>
        public List<int> pointInfos;
        public List<int> achievements;
        public int level;
        public int fishPoolCount;
        /// <summary>
        /// Fields 5 and 6 hold usedItemKeys and usedItemValues; nothing here checks that the two
        /// have the same length.
        /// </summary>
        public List<int> usedItemKeys;
        public List<int> usedItemValues;
        /// <summary>
        /// Fields 7 and 8 hold the bought keys and values, with the same lack of a length check.
        /// </summary>
        public List<int> buyedItemKeys;
        public List<int> buyedItemValues;
        public int clockGet;
        public int getRareMonster;
        public int completeSecond;
        public int score;
        public List<int> sendPoss;
        /// <summary>
        /// Nested bean under field 30; every constructor and init set it to an instance.
        /// </summary>
        public FightTotalDetails fightDetails;

        /// <summary>
        /// All collections are copied, and null collections become empty lists. The fightDetails
        /// argument is stored; a null argument is replaced by a fresh instance.
        /// </summary>
        public CompleteStage(ICollection<int> pointInfos, ICollection<int> achievements, int level, int fishPoolCount, ICollection<int> usedItemKeys, ICollection<int> usedItemValues, ICollection<int> buyedItemKeys, ICollection<int> buyedItemValues, int clockGet, int getRareMonster, int completeSecond, int score, ICollection<int> sendPoss, FightTotalDetails fightDetails)
        {
            // Each collection argument is copied into a new list, and a null one leaves that list
            // empty.
            this.pointInfos = new List<int>();
            if (pointInfos != null)
            {
                this.pointInfos.AddRange(pointInfos);
            }
            this.achievements = new List<int>();
            if (achievements != null)
            {
                this.achievements.AddRange(achievements);
            }
            this.level = level;
            this.fishPoolCount = fishPoolCount;
            this.usedItemKeys = new List<int>();
            if (usedItemKeys != null)
            {
                this.usedItemKeys.AddRange(usedItemKeys);
            }
            this.usedItemValues = new List<int>();
            if (usedItemValues != null)
            {
                this.usedItemValues.AddRange(usedItemValues);
            }
            this.buyedItemKeys = new List<int>();
            if (buyedItemKeys != null)
            {
                this.buyedItemKeys.AddRange(buyedItemKeys);
            }
            this.buyedItemValues = new List<int>();
            if (buyedItemValues != null)
            {
                this.buyedItemValues.AddRange(buyedItemValues);
            }
            this.clockGet = clockGet;
            this.getRareMonster = getRareMonster;
            this.completeSecond = completeSecond;
            this.score = score;
            this.sendPoss = new List<int>();
            if (sendPoss != null)
            {
                this.sendPoss.AddRange(sendPoss);
            }
            // A null details argument is replaced by a new instance, so marshal and reset can call
            // into it.
            this.fightDetails = fightDetails ?? FightTotalDetails.create();
        }

        /// <summary>
        /// Allocates every list and the details so reset, assign and marshal can use them directly.
        /// </summary>
        public CompleteStage()
        {
            this.pointInfos = new List<int>();
            this.achievements = new List<int>();
            this.usedItemKeys = new List<int>();
            this.usedItemValues = new List<int>();
            this.buyedItemKeys = new List<int>();
            this.buyedItemValues = new List<int>();
            this.sendPoss = new List<int>();
            this.fightDetails = FightTotalDetails.create();
        }

        public void reset()
        {
            this.pointInfos.Clear();
            this.achievements.Clear();
            this.level = 0;
            this.fishPoolCount = 0;
            this.usedItemKeys.Clear();
            this.usedItemValues.Clear();
            this.buyedItemKeys.Clear();
            this.buyedItemValues.Clear();
            this.clockGet = 0;
            this.getRareMonster = 0;
            this.completeSecond = 0;
            this.score = 0;
            this.sendPoss.Clear();
            this.fightDetails.reset();
        }

        /// <summary>
        /// Refills this object's own lists from b's and keeps its own details instance; pIndex is
        /// not copied.
        /// </summary>
        public void assign(ref CompleteStage b)
        {
            this.pointInfos.Clear();
            if (b.pointInfos != null)
            {
                this.pointInfos.AddRange(b.pointInfos);
            }
            this.achievements.Clear();
            if (b.achievements != null)
            {
                this.achievements.AddRange(b.achievements);
            }
            this.level = b.level;
            this.fishPoolCount = b.fishPoolCount;
            this.usedItemKeys.Clear();
            if (b.usedItemKeys != null)
            {
                this.usedItemKeys.AddRange(b.usedItemKeys);
            }
            this.usedItemValues.Clear();
            if (b.usedItemValues != null)
            {
                this.usedItemValues.AddRange(b.usedItemValues);
            }
            this.buyedItemKeys.Clear();
            if (b.buyedItemKeys != null)
            {
                this.buyedItemKeys.AddRange(b.buyedItemKeys);
            }
            this.buyedItemValues.Clear();
            if (b.buyedItemValues != null)
            {
                this.buyedItemValues.AddRange(b.buyedItemValues);
            }
            this.clockGet = b.clockGet;
            this.getRareMonster = b.getRareMonster;
            this.completeSecond = b.completeSecond;
            this.score = b.score;
            this.sendPoss.Clear();
            if (b.sendPoss != null)
            {
                this.sendPoss.AddRange(b.sendPoss);
            }
            // Copies b's details into the existing instance through FightTotalDetails.assign
            // instead of sharing b's object.
            this.fightDetails.assign(ref b.fightDetails);
        }

        public int Type()
        {
            return 0x53;
        }

        public int reType()
        {
            // 0x54 is one above this bean's own type, 0x53.
            return 0x54;
        }

        public int initSize()
        {
            return 0x40;
        }

        public int getPIndex()
        {
            return this.pIndex;
        }

        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }

        public int maxSize()
        {
            return 0x800;
        }

        /// <summary>
        /// Replaces every list and the details with fresh objects; because unmarshal calls it
        /// first, a list missing from the stream decodes as empty.
        /// </summary>
        public void init()
        {
            this.pointInfos = new List<int>();
            this.achievements = new List<int>();
            this.usedItemKeys = new List<int>();
            this.usedItemValues = new List<int>();
            this.buyedItemKeys = new List<int>();
            this.buyedItemValues = new List<int>();
            this.sendPoss = new List<int>();
            this.fightDetails = FightTotalDetails.create();
        }

        public static CompleteStage create()
        {
            CompleteStage stage = new CompleteStage();
            return stage;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // A null or empty list writes nothing at all.
            if ((this.pointInfos != null) && (this.pointInfos.Count > 0))
            {
                // 0x700 pairs tag 0x07 (field 1, kind 3) with element kind 0, the two bytes
                // unmarshal reads for field 1; then the count and each integer.
                s.marshal2(0x700).marshalUInt(this.pointInfos.Count);
                int count = this.pointInfos.Count;
                int index = 0;
                while (index < count)
                {
                    s.marshal(this.pointInfos[index]);
                    index++;
                }
            }
            if ((this.achievements != null) && (this.achievements.Count > 0))
            {
                // 0x0b is field 2 with kind 3, for the achievements.
                s.marshal2(0xb00).marshalUInt(this.achievements.Count);
                int count = this.achievements.Count;
                int index = 0;
                while (index < count)
                {
                    s.marshal(this.achievements[index]);
                    index++;
                }
            }
            // Tag 12 is field 3, kind 0.
            if (this.level != 0)
            {
                s.marshal1(12).marshal(this.level);
            }
            // Tag 0x10 (16) is field 4, kind 0.
            if (this.fishPoolCount != 0)
            {
                s.marshal1(0x10).marshal(this.fishPoolCount);
            }
            if ((this.usedItemKeys != null) && (this.usedItemKeys.Count > 0))
            {
                // 0x17 (23) is field 5 with kind 3; each element is written as it is, in list
                // order.
                s.marshal2(0x1700).marshalUInt(this.usedItemKeys.Count);
                int count = this.usedItemKeys.Count;
                int index = 0;
                while (index < count)
                {
                    s.marshal(this.usedItemKeys[index]);
                    index++;
                }
            }
            if ((this.usedItemValues != null) && (this.usedItemValues.Count > 0))
            {
                // 0x1b (27) is field 6 with kind 3. It is written on its own, so any difference in
                // length from the keys list carries through to the stream.
                s.marshal2(0x1b00).marshalUInt(this.usedItemValues.Count);
                int count = this.usedItemValues.Count;
                int index = 0;
                while (index < count)
                {
                    s.marshal(this.usedItemValues[index]);
                    index++;
                }
            }
            if ((this.buyedItemKeys != null) && (this.buyedItemKeys.Count > 0))
            {
                // 0x1f and 0x23 are fields 7 and 8, each with kind 3, for the bought keys and
                // values.
                s.marshal2(0x1f00).marshalUInt(this.buyedItemKeys.Count);
                int count = this.buyedItemKeys.Count;
                int index = 0;
                while (index < count)
                {
                    s.marshal(this.buyedItemKeys[index]);
                    index++;
                }
            }
            if ((this.buyedItemValues != null) && (this.buyedItemValues.Count > 0))
            {
                s.marshal2(0x2300).marshalUInt(this.buyedItemValues.Count);
                int count = this.buyedItemValues.Count;
                int index = 0;
                while (index < count)
                {
                    s.marshal(this.buyedItemValues[index]);
                    index++;
                }
            }
            // Tags 0x24, 40, 0x2c and 0x30 are fields 9 to 12, each kind 0.
            if (this.clockGet != 0)
            {
                s.marshal1(0x24).marshal(this.clockGet);
            }
            if (this.getRareMonster != 0)
            {
                s.marshal1(40).marshal(this.getRareMonster);
            }
            if (this.completeSecond != 0)
            {
                s.marshal1(0x2c).marshal(this.completeSecond);
            }
            if (this.score != 0)
            {
                s.marshal1(0x30).marshal(this.score);
            }
            if ((this.sendPoss != null) && (this.sendPoss.Count > 0))
            {
                // 0x37 (55) is field 13 with kind 3.
                s.marshal2(0x3700).marshalUInt(this.sendPoss.Count);
                int count = this.sendPoss.Count;
                int index = 0;
                while (index < count)
                {
                    s.marshal(this.sendPoss[index]);
                    index++;
                }
            }
            // 0x7a is 30 << 2 | 2, so field 30 as a nested bean; the start offset lets an empty
            // entry be removed.
            int detailsStart = s.size();
            this.fightDetails.marshal(s.marshal1(0x7a));
            // If the details added fewer than 3 bytes, meaning the tag plus at most one byte such
            // as a bare terminator, the stream is cut back: starting at 40 and ending at 42, it is
            // resized to 40.
            if ((s.size() - detailsStart) < 3)
            {
                s.resize(detailsStart);
            }
            // 0xf8 is field 62 with kind 0.
            if (this.pIndex != 0)
            {
                s.marshal1(0xf8).marshal(this.pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // Starts with new empty lists and fresh details, so the cases below fill clean
            // objects.
            this.init();
            while (true)
            {
                // Tag 0x37, for example, gives kind 3 and field 13, the sendPoss list.
                int tag = s.unmarshalUInt1();
                int type = tag & 3;
                int field = tag >> 2;
                switch (field)
                {
                    case 0:
                        return s;

                    case 1:
                        // Clearing makes a repeated field 1 replace the earlier values instead of
                        // adding to them.
                        this.pointInfos.Clear();
                        // A list must arrive as kind 3; any other kind under this field is skipped
                        // and the list stays empty.
                        if (type == 3)
                        {
                            type = s.unmarshalUInt1();
                            // The second byte needs zero upper bits, and its low three bits become
                            // the element kind passed to unmarshalIntKV; any other byte is skipped
                            // with unmarshalSkipVarSub.
                            if ((type >> 3) == 0)
                            {
                                type &= 7;
                                int pointCount = s.unmarshalUInt();
                                // Only the preallocation is capped at 0x10000: a count of 70000
                                // reserves 65536, and the list grows while the loop reads all
                                // 70000.
                                this.pointInfos.Capacity = (pointCount < 0x10000) ? pointCount : 0x10000;
                                while (pointCount > 0)
                                {
                                    this.pointInfos.Add(s.unmarshalIntKV(type));
                                    pointCount--;
                                }
                            }
                            else
                            {
                                s.unmarshalSkipVarSub(type);
                            }
                        }
                        else
                        {
                            s.unmarshalSkipVar(type);
                        }
                        break;

                    case 2:
                        // Field 2 follows the same list layout and fills achievements.
                        this.achievements.Clear();
                        if (type == 3)
                        {
                            type = s.unmarshalUInt1();
                            if ((type >> 3) == 0)
                            {
                                type &= 7;
                                int achievementCount = s.unmarshalUInt();
                                this.achievements.Capacity = (achievementCount < 0x10000) ? achievementCount : 0x10000;
                                while (achievementCount > 0)
                                {
                                    this.achievements.Add(s.unmarshalIntKV(type));
                                    achievementCount--;
                                }
                            }
                            else
                            {
                                s.unmarshalSkipVarSub(type);
                            }
                        }
                        else
                        {
                            s.unmarshalSkipVar(type);
                        }
                        break;

                    // Fields 3 and 4 are plain integers read with the tag's kind.
                    case 3:
                        this.level = s.unmarshalInt(type);
                        break;

                    case 4:
                        this.fishPoolCount = s.unmarshalInt(type);
                        break;

                    case 5:
                        // Fields 5 to 8 repeat the list layout, each filling one of the item key
                        // or value lists on its own.
                        this.usedItemKeys.Clear();
                        if (type == 3)
                        {
                            type = s.unmarshalUInt1();
                            if ((type >> 3) == 0)
                            {
                                type &= 7;
                                int usedKeyCount = s.unmarshalUInt();
                                this.usedItemKeys.Capacity = (usedKeyCount < 0x10000) ? usedKeyCount : 0x10000;
                                while (usedKeyCount > 0)
                                {
                                    this.usedItemKeys.Add(s.unmarshalIntKV(type));
                                    usedKeyCount--;
                                }
                            }
                            else
                            {
                                s.unmarshalSkipVarSub(type);
                            }
                        }
                        else
                        {
                            s.unmarshalSkipVar(type);
                        }
                        break;

                    case 6:
                        // Field 6, the used item values, is decoded separately from the keys in
                        // field 5.
                        this.usedItemValues.Clear();
                        if (type == 3)
                        {
                            type = s.unmarshalUInt1();
                            if ((type >> 3) == 0)
                            {
                                type &= 7;
                                int usedValueCount = s.unmarshalUInt();
                                this.usedItemValues.Capacity = (usedValueCount < 0x10000) ? usedValueCount : 0x10000;
                                while (usedValueCount > 0)
                                {
                                    this.usedItemValues.Add(s.unmarshalIntKV(type));
                                    usedValueCount--;
                                }
                            }
                            else
                            {
                                s.unmarshalSkipVarSub(type);
                            }
                        }
                        else
                        {
                            s.unmarshalSkipVar(type);
                        }
                        break;

                    case 7:
                        // Field 7, the bought item keys.
                        this.buyedItemKeys.Clear();
                        if (type == 3)
                        {
                            type = s.unmarshalUInt1();
                            if ((type >> 3) == 0)
                            {
                                type &= 7;
                                int buyedKeyCount = s.unmarshalUInt();
                                this.buyedItemKeys.Capacity = (buyedKeyCount < 0x10000) ? buyedKeyCount : 0x10000;
                                while (buyedKeyCount > 0)
                                {
                                    this.buyedItemKeys.Add(s.unmarshalIntKV(type));
                                    buyedKeyCount--;
                                }
                            }
                            else
                            {
                                s.unmarshalSkipVarSub(type);
                            }
                        }
                        else
                        {
                            s.unmarshalSkipVar(type);
                        }
                        break;

                    case 8:
                        // Field 8, the bought item values.
                        this.buyedItemValues.Clear();
                        if (type == 3)
                        {
                            type = s.unmarshalUInt1();
                            if ((type >> 3) == 0)
                            {
                                type &= 7;
                                int buyedValueCount = s.unmarshalUInt();
                                this.buyedItemValues.Capacity = (buyedValueCount < 0x10000) ? buyedValueCount : 0x10000;
                                while (buyedValueCount > 0)
                                {
                                    this.buyedItemValues.Add(s.unmarshalIntKV(type));
                                    buyedValueCount--;
                                }
                            }
                            else
                            {
                                s.unmarshalSkipVarSub(type);
                            }
                        }
                        else
                        {
                            s.unmarshalSkipVar(type);
                        }
                        break;

                    // Fields 9 to 12 are plain integers.
                    case 9:
                        this.clockGet = s.unmarshalInt(type);
                        break;

                    case 10:
                        this.getRareMonster = s.unmarshalInt(type);
                        break;

                    case 11:
                        this.completeSecond = s.unmarshalInt(type);
                        break;

                    case 12:
                        this.score = s.unmarshalInt(type);
                        break;

                    case 13:
                        // Field 13 fills sendPoss with the same list layout.
                        this.sendPoss.Clear();
                        if (type == 3)
                        {
                            type = s.unmarshalUInt1();
                            if ((type >> 3) == 0)
                            {
                                type &= 7;
                                int sendPosCount = s.unmarshalUInt();
                                this.sendPoss.Capacity = (sendPosCount < 0x10000) ? sendPosCount : 0x10000;
                                while (sendPosCount > 0)
                                {
                                    this.sendPoss.Add(s.unmarshalIntKV(type));
                                    sendPosCount--;
                                }
                            }
                            else
                            {
                                s.unmarshalSkipVarSub(type);
                            }
                        }
                        else
                        {
                            s.unmarshalSkipVar(type);
                        }
                        break;

                    default:
                        // Field 30 has no case label of its own; it is decoded into the details
                        // instance that init just created.
                        if (field == 30)
                        {
                            s.unmarshalBean(this.fightDetails, type);
                        }
                        else if (field == 0x3e)
                        {
                            // Field 62 is pIndex.
                            this.pIndex = s.unmarshalInt(type);
                        }
                        else
                        {
                            // Any other field is skipped by kind, and the loop goes on to the zero
                            // tag.
                            s.unmarshalSkipVar(type);
                        }
                        break;
                }
            }
        }
    }
}
