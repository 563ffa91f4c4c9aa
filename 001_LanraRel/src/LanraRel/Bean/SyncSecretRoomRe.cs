/*
 * Holds stageId, difficulty and pIndex and turns them into a tagged field list on an OctetsStream
 * and back. marshal writes each non-zero field as a tag byte and then its value, followed by a
 * zero byte. The tag byte holds the field id in its upper six bits and the wire type in its lower
 * two. unmarshal reads tags until that zero byte, skips unknown ids, and changes only the fields
 * it finds.
 */
namespace LanraRel.Bean
{
    public partial class SyncSecretRoomRe : IBean
    {
        public const int BEAN_TYPE = 649 ;
        public int pIndex;
        public int getPIndex() { return pIndex; } public void setPIndex(int pIndex){ this.pIndex = pIndex;}

        public int stageId;
        public int difficulty;


        public  SyncSecretRoomRe(int stageId,int difficulty)
        {
            this.stageId = stageId;
            this.difficulty = difficulty;

        }

        public  SyncSecretRoomRe()
        {

        }

        /// <summary>
        /// pIndex is not cleared here.
        /// </summary>
        public void reset() 
        {
            this.stageId = 0;
            this.difficulty = 0;

        }

        /// <summary>
        /// Copies stageId and difficulty only; pIndex keeps its value.
        /// </summary>
        public void assign(ref LanraRel.Bean.SyncSecretRoomRe b){
            this.stageId = b.stageId;
            this.difficulty = b.difficulty;

        }

        public int Type() { return 649; }

        public int reType() { return 0; }

        public int initSize() { return 64; }

        public int maxSize() { return 65536; }

        /// <summary>
        /// Does nothing, so unmarshal into a reused object keeps any field the stream leaves out; a
        /// new instance from create() starts with all fields at 0.
        /// </summary>
        public void init() {}

        public static SyncSecretRoomRe create() {
            LanraRel.Bean.SyncSecretRoomRe tmp_instance = new LanraRel.Bean.SyncSecretRoomRe();
            return tmp_instance;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.stageId !=  0)
            {
                // Tag 4 is field id 1 with wire type 0; tag 8 below is field id 2 and tag 248 is
                // field id 62.
                s.marshal1(  4).marshal(this.stageId);
            }
            if (this.difficulty !=  0)
            {
                s.marshal1(  8).marshal(this.difficulty);
            }
            if (this.pIndex !=  0)
            {
                s.marshal1(248).marshal(this.pIndex);
            }

            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            this.init();

            for(;;)
            {
                // The field id picks the case and the wire type tells unmarshalInt or
                // unmarshalSkipVar how to read the value.
                int type_ = s.unmarshalUInt1();
                int ty_ = type_ & 3;
                switch(type_ >> 2)
                {
                case   0: return s;

                //stageId
                case   1:
                    this.stageId = s.unmarshalInt(ty_);
                    break;
                //difficulty
                case   2:
                    this.difficulty = s.unmarshalInt(ty_);
                    break;
                //pIndex
                case  62:
                    this.pIndex = s.unmarshalInt(ty_);
                    break;

                default:
                    s.unmarshalSkipVar(ty_);
                    break;
                }
            }
        }

    }
}
