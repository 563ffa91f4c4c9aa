using Client;
using Client.Account;
using LanraRel.Bean;
using Tests.DataSide;
using UnityEngine;
using Xunit;

namespace Tests.Plugins
{
	public class PurchaseTests
	{
		// The billing stand-in answers unpaid: the client's pay-failed path ends the payment and
		// nothing is recorded. Set paid by this test, the client records the order with the server.
		// The player has picked a role, as purchases happen in game.
		[Fact]
		public void UnpaidPurchaseEndsUnrecordedAndAPaidOneSendsItsRecord()
		{
			using (PlayerLoop.Isolate())
			using (ServerEnd server = new ServerEnd())
			{
				Role role = AccountManager.Instance.CurrentRole;
				role.AddRoleInfo(77, new RoleShowInfo { rid = 77, name = "Tester", createMS = 1500000000000L });
				role.OnSelectRole(77);
				GameObject game = new GameObject("MBGame");
				game.AddComponent<MBGame>();
				new SystemApi().AddListenerGameObject(game.name);

				GameChargeUtility.PayOrder("gems_60", 1, 600, "order-1", "60 gems", "", "");
				Assert.False(Game.Instance.IsInPaying);

				GameSDK.Paid = true;
				try
				{
					GameChargeUtility.PayOrder("gems_60", 1, 600, "order-2", "60 gems", "", "");
				}
				finally
				{
					GameSDK.Paid = false;
				}
				Assert.False(Game.Instance.IsInPaying);
				RechargeRecordOrder record = server.Next<RechargeRecordOrder>();
				Assert.Equal(("order-2", 600), (record.gameOrderId, record.cash));
				Assert.StartsWith("P", record.platformOrderId);
				role.RoleShowInfoDic.Remove(77);
			}
		}
	}
}
