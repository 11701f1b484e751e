/*
 * Checks each job against a local game server, asserting what the screens show and which callbacks
 * run. Host.Start returns early once the prefabs are registered, so they are built once per
 * process and shared by every test. The constructor and Dispose start and stop a new server per
 * test, so each test's reward totals count up from zero. Tests run one at a time because they
 * share the engine statics, the request queue and the port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The jobs share the engine's statics, the request queue and the server's port.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job, with the host and game server stand-in that the example uses.
/// </summary>
public class JobTests : IDisposable {
	/// <summary>
	/// Fixed server start time. After the replies, ServerTime is expected within a minute of it.
	/// </summary>
	private static readonly DateTime clock = new DateTime(2030, 1, 1, 12, 0, 0);
	/// <summary>
	/// A new server per test, so its per-kind login counts start empty.
	/// </summary>
	private readonly GameServer server;

	public JobTests() {
		Host.Start();
		server = new GameServer(Service.Main, clock);
		server.Start();
	}

	public void Dispose() {
		server.Stop();
	}

	[Fact]
	public void DownloadOverlay() {
		var overlay = Resources.Load<GameObject>(Host.AssetLoad);
		var load = overlay.FindDeep("AssetLoad/LoadDialog");
		var failure = overlay.FindDeep("AssetLoad/FailureDialog");
		AssetLoadCanvas.Create();
		AssetLoadCanvas.SetProgress(0.456f);
		// 0.456 shows "45%": the fraction 45.6 is dropped, not rounded up to 46.
		Assert.Equal("45%", Host.Text(overlay, "LoadDialog/Object/Progress"));
		AssetLoadCanvas.Failure();
		Assert.False(load.activeSelf);
		Assert.True(failure.activeSelf);
		// SetProgress after Failure brings back the load dialog and hides the failure dialog.
		AssetLoadCanvas.SetProgress(0.5f);
		Assert.True(load.activeSelf);
		Assert.False(failure.activeSelf);

		Func<string> dots = () => Host.Text(overlay, "LoadDialog/Object/Text");
		// The text keeps its value from 0.5 s to 0.75 s, has changed by 1 s, and matches the 0.5 s
		// value again at 2.5 s.
		PlayerLoop.Frame(0.5f);
		var first = dots();
		PlayerLoop.Frame(0.25f);
		Assert.Equal(first, dots());
		PlayerLoop.Frame(0.25f);
		Assert.NotEqual(first, dots());
		PlayerLoop.Frame(0.5f);
		PlayerLoop.Frame(0.5f);
		PlayerLoop.Frame(0.5f);
		Assert.Equal(first, dots());

		int retries = 0;
		Action retry = () => retries++;
		// Clearing first drops any action left by the example or an earlier test. Adding the same
		// delegate twice still runs it once, so retries is 1.
		AssetLoadCanvas.RemoveRetryAction();
		AssetLoadCanvas.AddRetryAction(retry);
		AssetLoadCanvas.AddRetryAction(retry);
		overlay.GetComponent<AssetLoadCanvas>().Retry();
		Assert.Equal(1, retries);

		// Reboot from the Quest scene hides the overlay and loads Title.
		MainManager.LoadScene(null, Scene.Quest);
		overlay.GetComponent<AssetLoadCanvas>().Reboot();
		Assert.False(overlay.activeSelf);
		Assert.Equal("Title", SceneManager.loadedScene);
	}

	[Fact]
	public void LoadingOverlayShowsWhileARequestWithProgressRuns() {
		var loading = Resources.Load<GameObject>(Host.Loading);
		RewardLoginJo reply = null;
		bool shownAtReply = false;
		// The callback records the overlay's state at the moment of the reply. The test expects it
		// shown then and hidden once the frame finishes.
		Service.Execute<RewardLoginJo>(ServiceAuthor.Evvibex, Evvibex.RewardLoginLimit, null, null, null, true, r => {
			reply = r;
			shownAtReply = loading.activeSelf;
		}, null);
		Assert.True(loading.activeSelf);
		Host.Frames(() => reply != null);
		Assert.True(shownAtReply);
		Assert.False(loading.activeSelf);
	}

	[Fact]
	public void RequestQueueRunsInCallOrderAndFollowsTheServerClock() {
		var order = new List<string>();
		int heard = 0;
		// The registered listener is expected to hear each of the three successes.
		Service.RegisterResultSuccess(r => heard++);
		// The expected order is stamp 1, limit 0, stamp 2: replies follow call order, and the
		// server counts each kind apart. LoginLimit sends no give flag, so its total stays 0.
		RewardLoginService.LoginStamp(r => order.Add("stamp " + r.total), null, true);
		RewardLoginService.LoginLimit(r => order.Add("limit " + r.total), null);
		RewardLoginService.LoginStamp(r => order.Add("stamp " + r.total), null, true);
		Host.Frames(() => order.Count == 3);
		Assert.Equal(new[] { "stamp 1", "limit 0", "stamp 2" }, order);
		Assert.Equal(3, heard);
		Assert.InRange(Service.ServerTime, clock, clock.AddMinutes(1));
	}

	[Fact]
	public void FailureDialogHoldsTheQueueUntilRetryOrReboot() {
		var dialog = Resources.Load<GameObject>(Host.Failure);
		var totals = new List<int>();
		int failed = 0;
		// First outage: the first request fails once while the second waits. Retry after the
		// restart resends it, so totals come back as 1, then 2.
		server.Stop();
		RewardLoginService.LoginStamp(r => totals.Add(r.total), () => failed++, true);
		RewardLoginService.LoginStamp(r => totals.Add(r.total), () => failed++, true);
		Host.Frames(() => dialog.activeSelf);
		server.Start();
		dialog.GetComponent<FailureServiceCanvas>().Retry();
		Host.Frames(() => totals.Count == 2);
		Assert.Equal(new[] { 1, 2 }, totals);
		Assert.Equal(1, failed);
		Assert.False(dialog.activeSelf);

		server.Stop();
		RewardLoginService.LoginStamp(r => totals.Add(r.total), () => failed++, true);
		RewardLoginService.LoginStamp(r => totals.Add(r.total), () => failed++, true);
		Host.Frames(() => dialog.activeSelf);
		// Second outage: Reboot drops both held requests, so totals stay 1, 2 while the next
		// request still goes through.
		MainManager.LoadScene(null, Scene.Quest);
		dialog.GetComponent<FailureServiceCanvas>().Reboot();
		Assert.False(dialog.activeSelf);
		Assert.Equal("Title", SceneManager.loadedScene);
		server.Start();
		bool next = false;
		RewardLoginService.LoginLimit(r => next = true, null);
		Host.Frames(() => next);
		Assert.True(next);
		Assert.Equal(new[] { 1, 2 }, totals);
	}

	[Fact]
	public void LoginRewardsReachTheirProductWithTheGiveFlag() {
		var replies = new List<RewardLoginJo>();
		RewardLoginService.LoginStamp(replies.Add, null, true);
		RewardLoginService.LoginStamp(replies.Add, null, false);
		RewardLoginService.LoginLimit(replies.Add, null);
		RewardLoginService.LoginStartDash(replies.Add, null, false);
		RewardLoginService.LoginStartDash(replies.Add, null, true);
		Host.Frames(() => replies.Count == 5);
		var kinds = new[] { RewardLoginProgressDto.RewardLoginType.Stamp, RewardLoginProgressDto.RewardLoginType.Stamp, RewardLoginProgressDto.RewardLoginType.Limit, RewardLoginProgressDto.RewardLoginType.StartDash, RewardLoginProgressDto.RewardLoginType.StartDash };
		Assert.Equal(kinds.Select(k => (int)k), replies.Select(r => r.progress[0].type));
		// get follows the give flag. LoginLimit sends none and gets 0.
		Assert.Equal(new[] { 1, 0, 0, 0, 1 }, replies.Select(r => r.get));
	}

	[Fact]
	public void StageSelectPagesAndStartsTheChosenQuest() {
		// 25 quests make pages 1–10, 11–20 and 21–25. Pressing back on the first page or forward
		// on the last stays put. Trace: first, back (first), forward (second), forward (third),
		// forward (third), back (second).
		CityDataManager.mstQuest = new MstQuest { list = Enumerable.Range(1, 25).Select(i => new MstQuestDto { id = i, name = "Q" + i }).ToList() };
		var dialog = Host.StageSelect();
		var root = dialog.gameObject;
		Func<string> page = () => string.Join(",", root.GetComponentsInChildren<TestStageSelectIcon>(false).Select(icon => icon.gameObject.GetComponent<Text>().text.Split('\n')[0]));
		MainManager.LoadScene(null, Scene.Title);
		root.SetActive(true);
		Assert.False(root.FindDeep("Retry").activeSelf);
		Assert.Equal("ID:1,ID:2,ID:3,ID:4,ID:5,ID:6,ID:7,ID:8,ID:9,ID:10", page());
		dialog.ClickArrow(-1);
		Assert.StartsWith("ID:1,", page());
		dialog.ClickArrow(1);
		dialog.ClickArrow(1);
		Assert.Equal("ID:21,ID:22,ID:23,ID:24,ID:25", page());
		dialog.ClickArrow(1);
		dialog.ClickArrow(-1);
		Assert.StartsWith("ID:11,", page());

		// The third icon on the second page is quest 13.
		root.GetComponentsInChildren<TestStageSelectIcon>(false)[2].OnCklick();
		Assert.Equal(13, QuestManager.questDto.id);
		Assert.Equal("Quest", SceneManager.loadedScene);
		Assert.True(root.FindDeep("Cover").activeSelf);
		MainManager.LoadScene(null, Scene.Title);
		root.SetActive(false);
		root.SetActive(true);
		Assert.True(root.FindDeep("Retry").activeSelf);
	}

	[Fact]
	public void QuestPanelFillsTheGaugeAndLooksUpTheUnit() {
		CityDataManager.mstUnit = new MstUnit { list = new List<MstUnitDto> { new MstUnitDto { id = 1001, baseId = 101 } } };
		var panel = Host.QuestPanel();
		var gauge = panel.gameObject.FindDeep("Gauge").GetComponent<Image>();
		// Damage 300 of 1200 gives a gauge of 0.25, and the text shows "300".
		panel.SetInfo(new TblUnitDto { unitId = 5, level = 3 }, 300, 1200);
		Assert.Equal(0.25f, gauge.fillAmount);
		Assert.Equal("300", Host.Text(panel.gameObject, "Damage"));
		// The leading 101 is looked up as a unit base id and matches master id 1001, and 7 shows
		// as the level. Base id 999 matches nothing, so the icon shows ID:0.
		panel.SetInfo("101_7_3_2_450", 900);
		Assert.Equal(0.5f, gauge.fillAmount);
		Assert.Equal("ID:1001\nLevel:7", Host.Text(panel.gameObject, "MonsterIcon"));
		panel.SetInfo("999_7_3_2_450", 900);
		Assert.Equal("ID:0\nLevel:7", Host.Text(panel.gameObject, "MonsterIcon"));
	}
}
