/*
 * Marshals beans into OctetsStream and reads them back. The cases are a full CompleteStageRe, a
 * bean with fewer known fields skipping the rest, every truncated prefix, integers at length
 * boundaries, an ArenaOverChallenge built with fight details, and a frame whose header is written
 * after its body. _sample supplies the shared bean and _bytes its marshalled stream.
 */
using System;
using System.Collections.Generic;
using LanraRel;
using LanraRel.Bean;
using Xunit;

namespace Tests.Protocol
{
	public class BeanWireTests
	{
		// A stage-finish reply with numbers, a string, lists, a map, floats and nested beans.
		private static CompleteStageRe _sample()
		{
			// The arguments land in valuePoint then addPoint, as the round-trip test asserts.
			EnchantStat stat = new EnchantStat(0.5f, -1.25f);
			ServerEquipItem equip = new ServerEquipItem();
			equip.star = 3;
			// 2^40 needs more than 32 bits, so the long must keep its full width.
			equip.exp = 1L << 40;
			equip.gemInfos.AddRange(new[] { 7, -200 });
			equip.enchantNeedSave = true;
			equip.enchantStats[9] = stat;
			equip.randomAttrInfo.Add(new RandomAttrInfo(2, 0, 3.75f, null, null));
			Item item = new Item();
			item.itemId = 1001;
			item.newGet = true;
			item.equipInfo.Add(equip);
			CompleteStageRe re = new CompleteStageRe();
			re.retcode = -3;
			re.stageVersion = 70000;
			re.guildFamAward.gold = 500;
			re.guildFamAward.itemInstances.Add(item);
			BagItem bag = new BagItem();
			bag.itemId = 42;
			// Bytes 0 and 255 check that raw octets pass through unchanged.
			bag.extra = new Octets(new byte[] { 1, 0, 255 });
			re.getItems.Add(bag);
			re.errorCode = "stage 失败";
			re.pIndex = 77;
			return re;
		}

		private static OctetsStream _bytes(IBean bean)
		{
			return new OctetsStream().marshal(bean);
		}

		[Fact]
		public void CompleteStageReRoundTripsEveryKindOfField()
		{
			OctetsStream os = _bytes(_sample());
			CompleteStageRe back = new CompleteStageRe();
			back.unmarshal(os);

			// End of stream shows that unmarshal read exactly the bytes marshal wrote.
			Assert.True(os.eos());
			Assert.Equal(-3, back.retcode);
			Assert.Equal(70000, back.stageVersion);
			Assert.Equal("stage 失败", back.errorCode);
			Assert.Equal(77, back.pIndex);
			Assert.Equal(500, back.guildFamAward.gold);
			Assert.Equal(new byte[] { 1, 0, 255 }, back.getItems[0].extra.getBytes());
			Item item = Assert.Single(back.guildFamAward.itemInstances);
			Assert.Equal(1001, item.itemId);
			Assert.True(item.newGet);
			ServerEquipItem equip = Assert.Single(item.equipInfo);
			Assert.Equal(3, equip.star);
			Assert.Equal(1L << 40, equip.exp);
			Assert.Equal(new List<int> { 7, -200 }, equip.gemInfos);
			Assert.True(equip.enchantNeedSave);
			Assert.Equal(-1.25f, equip.enchantStats[9].addPoint);
			Assert.Equal(0.5f, equip.enchantStats[9].valuePoint);
			Assert.Equal(3.75f, Assert.Single(equip.randomAttrInfo).statBonusFloat);
		}

		[Fact]
		public void UnknownFieldsAreSkippedToTheBeanEnd()
		{
			// ConfirmPIndex knows only field 1 (here retcode) and 62; the nested beans, lists,
			// map, floats and string between are skipped, and the next bean still reads.
			OctetsStream os = _bytes(_sample());
			// A second bean follows in the same stream, so any over-skip or under-skip shows up as
			// a wrong itemId or as leftover bytes.
			new BagItem { itemId = 5 }.marshal(os);
			ConfirmPIndex known = new ConfirmPIndex();
			known.unmarshal(os);
			BagItem next = new BagItem();
			next.unmarshal(os);

			Assert.Equal(-3, known.confirmPIndex);
			Assert.Equal(77, known.pIndex);
			Assert.Equal(5, next.itemId);
			Assert.True(os.eos());
		}

		[Fact]
		public void BeanCutShortRaisesMarshalException()
		{
			byte[] whole = _bytes(_sample()).getBytes();
			// Every prefix from empty up to one byte short must throw; ThrowsAny also accepts
			// subclasses of MarshalException.
			for (int n = 0; n < whole.Length; ++n)
			{
				OctetsStream cut = new OctetsStream(whole, 0, n);
				Assert.ThrowsAny<MarshalException>(() => new CompleteStageRe().unmarshal(cut));
			}
		}

		[Fact]
		public void NumbersKeepSignAndWidthAtEveryLengthBoundary()
		{
			List<long> values = new List<long> { long.MinValue, long.MaxValue, int.MinValue, int.MaxValue, -1 };
			// bits runs 6, 13, 20 … 62. For 6 it adds 63, 64, -64 and -65, the values on either
			// side of each boundary in both signs.
			for (int bits = 6; bits < 63; bits += 7)
			{
				values.AddRange(new[] { (1L << bits) - 1, 1L << bits, -(1L << bits), -(1L << bits) - 1 });
			}
			RechargeGetInfoRe re = new RechargeGetInfoRe();
			re.activePeriodIapExpireTimeMs.AddRange(values);
			re.rechargedIapIds.AddRange(new[] { int.MinValue, int.MaxValue, -64, 63, 64 });
			RechargeGetInfoRe back = new RechargeGetInfoRe();
			back.unmarshal(_bytes(re));

			Assert.Equal(values, back.activePeriodIapExpireTimeMs);
			Assert.Equal(re.rechargedIapIds, back.rechargedIapIds);
		}

		[Fact]
		public void ArenaOverChallengeSendsTheFightDetailsItIsBuiltWith()
		{
			// ArenaUtility.SendArenaOverChallenge passes the stage's fight details to the constructor.
			FightTotalDetails details = new FightTotalDetails();
			details.hostPlayerFight.TotalDamage = 1234;
			details.hostBasicAttrIds.Add(7);
			ArenaOverChallenge back = new ArenaOverChallenge();
			// Only fightDetails is checked; the other constructor arguments are arbitrary.
			back.unmarshal(_bytes(new ArenaOverChallenge(1, 99L, 3, details)));

			Assert.Equal(1234, back.fightDetails.hostPlayerFight.TotalDamage);
			Assert.Equal(new List<int> { 7 }, back.fightDetails.hostBasicAttrIds);
		}

		[Fact]
		public void FrameHeaderWrittenBackwardsReadsForwards()
		{
			// The send path reserves 10 bytes, marshals the body after them, then back-fills
			// length and type; the receive loop reads type, length and body from position().
			CompleteStageRe bean = _sample();
			bean.errorCode = new string('x', 200);
			OctetsStream os = new OctetsStream(bean.initSize() + 10);
			// The first 10 bytes are reserved for the header, so marshal appends the body from
			// offset 10.
			os.resize(10);
			bean.marshal(os);
			int body = os.size() - 10;
			// The length is written to end at offset 10 and its byte count is returned. The type
			// then goes just before it, and the position moves to the type's first byte. With a
			// 2-byte length and a 3-byte type, for example, the frame starts at offset 5, and the
			// reserved bytes before it are ignored.
			int plen = os.marshalUIntBack(10, os.size() - 10);
			os.setPosition(10 - (plen + os.marshalUIntBack(10 - plen, 121601)));
			OctetsStream wire = new OctetsStream(os.array(), os.position(), os.remain());

			Assert.Equal(121601, wire.unmarshalUInt());
			Assert.Equal(body, wire.unmarshalUInt());
			CompleteStageRe back = new CompleteStageRe();
			back.unmarshal(wire);
			Assert.Equal(bean.errorCode, back.errorCode);
			Assert.True(wire.eos());
		}
	}
}
