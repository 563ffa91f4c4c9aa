/*
 * Marshals BuySaleGoods and CSAttack and reads each back, checking that every value returns in its
 * own field. The values are distinct, so two fields that swapped or shared a tag would fail.
 */
using LanraRel;
using LanraRel.Bean;
using Xunit;

namespace Tests.Protocol
{
	public class WriterSlipTests
	{
		[Fact]
		public void BuySaleGoodsKeepsIdAndShopTypeApart()
		{
			// The constructor arguments map to id, shopType and count in that order.
			OctetsStream os = new BuySaleGoods(5, 2, 3).marshal(new OctetsStream());
			BuySaleGoods back = new BuySaleGoods();
			back.unmarshal(os);

			Assert.Equal(new[] { 5, 2, 3 }, new[] { back.id, back.shopType, back.count });
		}

		[Fact]
		public void CSAttackKeepsEveryFieldUnderItsOwnTag()
		{
			CSAttack attack = CSAttack.create();
			attack.init();
			attack.result = 4;
			attack.mustFail = true;
			attack.isEnd = true;
			attack.aDeltaScore = 10;
			attack.rDeltaScore = -10;
			attack.endTimeMS = 1700000000000L;
			CSAttack back = CSAttack.create();
			back.unmarshal(attack.marshal(new OctetsStream()));

			Assert.Equal(4, back.result);
			Assert.True(back.mustFail);
			Assert.True(back.isEnd);
			Assert.Equal(10, back.aDeltaScore);
			Assert.Equal(-10, back.rDeltaScore);
			Assert.Equal(1700000000000L, back.endTimeMS);
		}
	}
}
