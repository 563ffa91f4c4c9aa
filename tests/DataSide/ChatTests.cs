using Client.Chat;
using System.Collections.Generic;
using LanraRel.Bean;
using UnityEngine;
using Xunit;

namespace Tests.DataSide
{
	public class ChatTests
	{
		// A guild message from the server is kept in the guild channel only; a world message
		// typed goes out as ChatSendMessage.
		[Fact]
		public void MessagesAreKeptByChannelAndSentAsTheirBean()
		{
			ChatManager.Instance.ClearAll();
			ChatSendMessageRe re = new ChatSendMessageRe { channel = (int)ChatChannelType.Guild, sendTimeMS = 1000 };
			re.message.text = "hello guild";
			re.senderRoleInfo.rid = 5;
			re.senderRoleInfo.roleInfo.rolename = "Ann";
			try
			{
				using (ServerEnd server = new ServerEnd(re))
				{
					ChatMessageData kept = Assert.Single(ChatManager.Instance.GetChatMessageListByChannel(ChatChannelType.Guild));
					Assert.Equal(("hello guild", 5L, "Ann"), (kept.text, kept.senderRoleInfo.rid, kept.senderRoleInfo.rolename));
					Assert.Empty(ChatManager.Instance.GetChatMessageListByChannel(ChatChannelType.World));

					ChatManager.Instance.SendWorldMessage("hi all");
					ChatSendMessage sent = server.Next<ChatSendMessage>();
					Assert.Equal(((int)ChatChannelType.World, "hi all", 0), (sent.channel, sent.message.text, sent.rids.Count));
				}
			}
			finally
			{
				ChatManager.Instance.ClearAll();
			}
		}

		// A voice message goes out with its recording as the voice param; echoed back by the
		// server, it is kept as a voice message with the recording's url and length.
		[Fact]
		public void VoiceMessageSentComesBackAsVoice()
		{
			ChatManager.Instance.ClearAll();
			try
			{
				using (ServerEnd server = new ServerEnd())
				{
					ChatManager.Instance.SendMessage((int)ChatChannelType.Team, "", "http://127.0.0.1/voice/1", 3.5f, 0);
					ChatSendMessage sent = server.Next<ChatSendMessage>();
					server.Send(new ChatSendMessageRe { channel = sent.channel, message = sent.message });
					var team = ChatManager.Instance.GetChatMessageListByChannel(ChatChannelType.Team);
					ServerEnd.Pump(() => team.Count == 1);

					Assert.Equal((true, "http://127.0.0.1/voice/1", 3.5f), (team[0].isVoice, team[0].voiceUrl, team[0].voiceLength));
				}
			}
			finally
			{
				ChatManager.Instance.ClearAll();
			}
		}

		// A message with an empty line in it shows its three lines, the one after the empty line
		// included (the newline at the start of a piece was never taken off, so the lines after
		// it stayed empty; with no line limit the loop never ended).
		[Fact]
		public void MessageWithAnEmptyLineShowsTheLineAfterIt()
		{
			using (UnityEngine.PlayerLoop.Isolate())
			{
				MsgHelper helper = new MsgHelper();
				helper.Init(new GameObject("Label").AddComponent<UILabel>(), new GameObject("Sprite").AddComponent<UISprite>(), 100, 30);
				GameObject chat = new GameObject("Chat");
				helper.CreateChatObj("a\n\nb", chat, 3);
				var shown = new List<string>();
				foreach (Transform child in chat.transform)
					if (child.gameObject.activeSelf)
						shown.Add(child.GetComponent<UILabel>().text);
				Assert.Equal(new[] { "a", "", "b" }, shown);
			}
		}

		// A click on an item link in a chat line names the item of the link (the payload was read
		// one character late, so its type did not parse).
		[Fact]
		public void ClickOnAnItemLinkNamesItsItem()
		{
			using (UnityEngine.PlayerLoop.Isolate())
			{
				MsgHelper helper = new MsgHelper();
				helper.Init(new GameObject("Label").AddComponent<UILabel>(), new GameObject("Sprite").AddComponent<UISprite>(), 100, 30);
				int clicked = -1;
				helper.urlClickItemHandler += index => clicked = index;
				GameObject chat = new GameObject("Chat");
				helper.CreateChatObj("see [url=ItemLink,3]", chat);
				foreach (Transform child in chat.transform)
					if (child.gameObject.activeSelf && child.GetComponent<Collider>() != null)
						child.gameObject.SendMessage("OnClick");
				Assert.Equal(3, clicked);
			}
		}
	}
}
