/*
 * Each test starts a local HTTP listener on the service's main address, which answers the first
 * request with a chosen status and body. It then calls RewardLoginService.LoginLimit against that
 * listener and checks what the success or failure callback received.
 */
using System;
using System.Net;
using System.Text;
using UnityEngine;
using Xunit;

/// <summary>
/// Replies as the request queue decodes them, from a listener that answers one given body.
/// </summary>
public class ReplyTests {
	public ReplyTests() {
		Host.Start();
	}

	private static RewardLoginJo Answer(int status, string body, Action failure) {
		RewardLoginJo reply = null;
		bool failed = false;
		using (var listener = new HttpListener()) {
			listener.Prefixes.Add(Service.Main);
			listener.Start();
			// GetContextAsync is called once, so only the first request gets this status and body.
			listener.GetContextAsync().ContinueWith(t => {
				t.Result.Response.StatusCode = status;
				t.Result.Response.Close(Encoding.UTF8.GetBytes(body), false);
			});
			RewardLoginService.LoginLimit(r => reply = r, () => {
				failed = true;
				failure();
			});
			// Frames are pumped until either callback fires, which keeps the listener open while
			// the request is in flight. A null return means the failure path ran.
			Host.Frames(() => reply != null || failed);
		}
		return reply;
	}

	[Fact]
	public void NestedListsAndDatesDecodeIntoTheReplyType() {
		var reply = Answer(200, @"{ ""total"": 3, ""serverDatetime"": ""2030-01-01T12:00:00"",
			""progress"": [ { ""type"": 1, ""endDatetime"": ""2030-02-01T00:00:00"", ""mstRewardLoginDataDtoList"": [ { ""mstId"": 7, ""volume"": 50 } ] } ],
			""itemAddDataList"": [ { ""type"": 2, ""id"": 9, ""volume"": 4 } ] }", null);
		Assert.Equal(3, reply.total);
		Assert.Equal(new DateTime(2030, 2, 1), reply.progress[0].endDatetime);
		Assert.Equal(50, reply.progress[0].mstRewardLoginDataDtoList[0].volume);
		Assert.Equal(9, reply.itemAddDataList[0].id);
		// The reported server time must fall within one minute after the body's serverDatetime.
		Assert.InRange(Service.ServerTime, new DateTime(2030, 1, 1, 12, 0, 0), new DateTime(2030, 1, 1, 12, 1, 0));
	}

	[Theory]
	[InlineData(500, "{}")]
	[InlineData(200, "not json")]
	public void AnErrorStatusOrABodyThatDoesNotDecodeFails(int status, string body) {
		bool failed = false;
		Assert.Null(Answer(status, body, () => failed = true));
		Assert.True(failed);
		var dialog = Resources.Load<GameObject>(Host.Failure);
		Assert.True(dialog.activeSelf);
		dialog.GetComponent<FailureServiceCanvas>().Reboot();
	}
}
