/*
 * Holds a single layerId integer and a pIndex, and converts them to and from an OctetsStream.
 * layerId is written as tag 4 (field 1, wire type 0) and pIndex as tag 248 (field 62), each only
 * when non-zero, and a 0 byte closes the record. unmarshal reads tags until that 0.
 */
using System;



namespace LanraRel.Bean
{
	public class SetGuildTowerLayer : IBean
	{
		public const int BEAN_TYPE = 121413;

		public int pIndex;

		public int layerId;

		public SetGuildTowerLayer(int layerId)
		{
		  this.layerId=layerId;
		}

		public SetGuildTowerLayer()
		{

		}

		public void reset()
		{
		  layerId = 0;
		}

		public void assign(ref SetGuildTowerLayer b)
		{
			this.layerId = b.layerId ;
		}

		public int Type()
		{
			return BEAN_TYPE;
		}

	public int reType() {
		return 0;
	}

		public int initSize()
		{
			return 64;
		}

	public int getPIndex() {
		return pIndex;
	}

	public void setPIndex(int pIndex) {
		this.pIndex = pIndex;
	}

        public int maxSize()
        {
            return 256;
        }

		public void init()
		{
		}

		public static SetGuildTowerLayer create()
		{
			SetGuildTowerLayer _ = new SetGuildTowerLayer();
			return _;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
		    if (layerId != 0) {
		        // For example, layerId = 7 produces byte 4 followed by 7. layerId = 0 produces
		        // nothing for this field.
		        _os_.marshal1(4).marshal(layerId);
		    }
		    if (pIndex != 0) {
		        _os_.marshal1(62 << 2 | 0).marshal(pIndex);
		    }
		    return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init is empty, so fields absent from the stream are not reset by this call.
			init();
			for (;;) {
				int _tag_ = _os_.unmarshalUInt1();
				int _wiretype_ = _tag_ & 3;
				switch(_tag_ >> 2) {
				case 0: return _os_;
				case 1: layerId = _os_.unmarshalInt(_wiretype_);break;
				case 31 << 1 | 0: pIndex = _os_.unmarshalInt(_wiretype_);break;
				// Unknown tags are skipped using their wire type.
				default: _os_.unmarshalSkipVar(_wiretype_);break;
				}
			}
		}

	};

}
