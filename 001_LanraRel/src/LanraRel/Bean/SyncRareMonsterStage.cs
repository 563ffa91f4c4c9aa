namespace LanraRel.Bean
{
	/// <summary>
	///  关卡稀有怪信息
	/// </summary>
	public class SyncRareMonsterStage : IBean
	{
		public const int BEAN_TYPE = 110;

		/// <summary>
		///  protocol decode map实际相关字段
		/// </summary>
		public int pIndex;

		/// <summary>
		///  稀有怪关卡完成情况
		/// </summary>
		public int rareMonsterGet;

		/// <summary>
		///  关卡id
		/// </summary>
		public int stageId;

		public int difficulty; //难度

		public SyncRareMonsterStage(int rareMonsterGet, int stageId, int difficulty) {
			this.rareMonsterGet = rareMonsterGet;
			this.stageId = stageId;
			this.difficulty = difficulty;
		}

		public SyncRareMonsterStage() {
		}

		public void reset()
		{
			rareMonsterGet = 0;
			stageId = 0;
			difficulty = 0;
		}

		public void assign(ref SyncRareMonsterStage b) 
		{
			rareMonsterGet = b.rareMonsterGet;
			stageId = b.stageId;
			difficulty = b.difficulty;
		}

		public int Type() {
			return BEAN_TYPE;
		}

		public int reType() {
			return 0;
		}

		public int initSize() {
			return 64;
		}

		public int getPIndex() {
			return pIndex;
		}

		public void setPIndex(int pIndex) {
			this.pIndex = pIndex;
		}

		public int maxSize() {
			return 1024;
		}

		public void init() {
		}

		public static SyncRareMonsterStage create() {
			SyncRareMonsterStage r = new SyncRareMonsterStage();
			return r;
		}

		public OctetsStream marshal(OctetsStream s) {
		/* Marshal the elements to octets in ascending order by id.*/
			if ((0 != rareMonsterGet)) {
				// Tags 4, 8 and 12 are ids 1, 2 and 3 with wire type 0; a zero field is never
				// written, and a reader that sees no tag keeps it at zero.
				s.marshal1(4).marshal(rareMonsterGet);
			}
			if ((0 != stageId)) {
				s.marshal1(8).marshal(stageId);
			}
			if ((0 != difficulty)) {
				s.marshal1(12).marshal(difficulty);
			}
			if ((0 != pIndex)) {
				s.marshal1(248).marshal(pIndex);
			}
			return s.marshal1(0);
		}

		/// <summary>
		/// init does nothing here, so fields whose tags are missing keep the values they held
		/// before; call reset first to decode into a fresh bean.
		/// </summary>
		public OctetsStream unmarshal(OctetsStream s) {
			init();
			for (;;) {
				int tag = s.unmarshalUInt1();
				int wt = tag & 3;
				switch(tag >> 2)	{
					/* Unmarshal each known element's value in ascending order by identifier. */
					case 0: return s;// The octets must be at end now. See Octets.endsWithByte.
					case 1:
						rareMonsterGet = s.unmarshalInt(wt); break;
					case 2:
						stageId = s.unmarshalInt(wt); break;
					case 3:
						difficulty = s.unmarshalInt(wt);break;
					case 62: // pIndex
						pIndex = s.unmarshalInt(wt); break;
					default: // Unmarshal next element's tag.
						s.unmarshalSkipVar(wt); break;// Skip unknown element.
				}// switch tag
			}// for
		}
	}
}
