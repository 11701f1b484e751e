/*
 * Drives each job once, in order, on the main thread, and prints what each screen then holds. Main
 * registers the prefabs, loads quest and unit master data from master.json in the output folder,
 * and starts a local game server under Service.Main. It then works through the download overlay,
 * login rewards, a request with the loading overlay, requests while the server is down, stage
 * select and the quest panel. Server replies only reach their callbacks while frames run, so each
 * request block ends with Host.Frames waiting on the shared replies counter that Reply raises.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using uTools;

/// <summary>
/// Runs each job once against the stand-ins and prints what each screen shows.
/// </summary>
public static class Program {
	/// <summary>
	/// Running count of successful replies across all blocks. The waits compare it to running
	/// totals (3, 4, 6, 7), so adding or removing a request in one block moves every later target.
	/// </summary>
	private static int replies;

	public static void Main() {
		// Has to come first: it makes this thread the one that awaited replies return to, and it
		// registers the prefabs that the Resources.Load calls below hand back.
		Host.Start();
		// A master.json without a "quests" or "units" key gives a null token, so the ToObject call
		// that follows throws.
		var master = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "master.json")));
		CityDataManager.mstQuest = master["quests"].ToObject<MstQuest>();
		CityDataManager.mstUnit = master["units"].ToObject<MstUnit>();
		// The server's clock starts at this fixed time and moves on with real time, so the
		// ServerTime that Reply prints sits just after it.
		var server = new GameServer(Service.Main, new DateTime(2026, 12, 24, 9, 0, 0));
		server.Start();
		Console.WriteLine("Game server stand-in at " + Service.Main);

		Console.WriteLine("Download overlay");
		var assetLoad = Resources.Load<GameObject>(Host.AssetLoad);
		// Reads the slider with includeInactive true, so the value is still found after Failure
		// has hidden the load dialog.
		Action<string> overlay = label => Console.WriteLine("   " + label + ": progress " + Host.Text(assetLoad, "LoadDialog/Object/Progress")
			+ ", slider " + assetLoad.GetComponentsInChildren<Slider>(true)[0].value
			+ ", load dialog shown " + assetLoad.FindDeep("AssetLoad/LoadDialog").activeSelf
			+ ", failure dialog shown " + assetLoad.FindDeep("AssetLoad/FailureDialog").activeSelf);
		AssetLoadCanvas.Create();
		overlay("Create");
		AssetLoadCanvas.SetProgress(0.456f);
		overlay("SetProgress(0.456)");
		// Five half-second frames. The test shows the loading text holds for a quarter second,
		// changes by the next second, and after two seconds matches its earlier value again.
		for (int i = 0; i < 5; i++) {
			PlayerLoop.Frame(0.5f);
			Console.WriteLine("   after 0.5 s: " + Host.Text(assetLoad, "LoadDialog/Object/Text"));
		}
		// The test expects Failure to hide the load dialog and show the failure dialog.
		AssetLoadCanvas.Failure();
		overlay("Failure");
		// Retry runs this action. Its SetProgress(0.5) is what brings the load dialog back, and
		// the next overlay line prints the result.
		AssetLoadCanvas.SetRetryAction(() => AssetLoadCanvas.SetProgress(0.5f));
		assetLoad.GetComponent<AssetLoadCanvas>().Retry();
		overlay("Retry, whose action sets 0.5");
		assetLoad.GetComponent<AssetLoadCanvas>().Reboot();
		Console.WriteLine("   Reboot: overlay shown " + assetLoad.activeSelf + ", scene " + SceneManager.loadedScene + ", open " + CityDataManager.open);

		Console.WriteLine("Login rewards");
		// The three requests are queued at once but answered one at a time, in call order. Only
		// LoginStamp passes give = true, so only its reply has get 1.
		RewardLoginService.LoginStamp(r => Reply("LoginStamp(give)", r), Failed, true);
		RewardLoginService.LoginLimit(r => Reply("LoginLimit", r), Failed);
		RewardLoginService.LoginStartDash(r => Reply("LoginStartDash(no give)", r), Failed, false);
		Host.Frames(() => replies == 3);

		Console.WriteLine("A request with progress");
		var loading = Resources.Load<GameObject>(Host.Loading);
		// A direct Execute with progress true. The loading overlay is already shown when the next
		// lines read it, and it is hidden again once the reply has been handled.
		Service.Execute<RewardLoginJo>(ServiceAuthor.Evvibex, Evvibex.RewardLoginLimit, null, null, null, true, r => Reply("LoginLimit", r), Failed);
		var fade = loading.GetComponent<uTweenAlpha>();
		Console.WriteLine("   while it runs: loading overlay shown " + loading.activeSelf + ", fading from " + fade.from + " to " + fade.to);
		Host.Frames(() => replies == 4);
		Console.WriteLine("   after the reply: loading overlay shown " + loading.activeSelf);

		Console.WriteLine("Requests while the server is down");
		var failure = Resources.Load<GameObject>(Host.Failure);
		// With the server stopped, the first request fails and runs Failed once, then the failure
		// dialog holds the second. That is why replies stays at 4 here.
		server.Stop();
		RewardLoginService.LoginStamp(r => Reply("LoginStamp(give)", r), Failed, true);
		RewardLoginService.LoginLimit(r => Reply("LoginLimit", r), Failed);
		Host.Frames(() => failure.activeSelf);
		Console.WriteLine("   failure dialog shown " + failure.activeSelf + ", replies so far " + replies + " (the second request waits)");
		server.Start();
		// Retry resends the failed request to the restarted server. The held one follows, so both
		// reply and the counter reaches 6.
		failure.GetComponent<FailureServiceCanvas>().Retry();
		Host.Frames(() => replies == 6);
		Console.WriteLine("   after Retry: failure dialog shown " + failure.activeSelf);
		server.Stop();
		RewardLoginService.LoginStamp(r => Reply("LoginStamp(give)", r), Failed, true);
		RewardLoginService.LoginLimit(r => Reply("LoginLimit", r), Failed);
		Host.Frames(() => failure.activeSelf);
		// The test shows Reboot drops the held requests: they never reply, so after the restart
		// only the next request counts, giving 7.
		failure.GetComponent<FailureServiceCanvas>().Reboot();
		Console.WriteLine("   Reboot: failure dialog shown " + failure.activeSelf + ", scene " + SceneManager.loadedScene);
		server.Start();
		RewardLoginService.LoginLimit(r => Reply("LoginLimit, first after Reboot", r), Failed);
		Host.Frames(() => replies == 7);
		server.Stop();

		Console.WriteLine("Stage select");
		// The dialog is built inactive, so the SetActive(true) below is what runs OnEnable and
		// with it Initialize, which fills the first page.
		var dialog = Host.StageSelect();
		Action<string> page = label => Console.WriteLine("   " + label + ": " + string.Join(" | ", dialog.gameObject.GetComponentsInChildren<TestStageSelectIcon>(false)
			.Select(icon => icon.gameObject.GetComponent<Text>().text.Replace("\n", " "))));
		dialog.gameObject.SetActive(true);
		page("first page");
		// Going back from the first page stays on the first page; each step forward moves one page
		// of ten icons.
		foreach (var arrow in new[] { -1, 1, 1 }) {
			dialog.ClickArrow(arrow);
			page("arrow " + arrow);
		}
		// The icon click sets QuestManager.questDto, loads the Quest scene and shows the cover.
		dialog.gameObject.GetComponentsInChildren<TestStageSelectIcon>(false)[0].OnCklick();
		Console.WriteLine("   icon click: questDto " + QuestManager.questDto.name + ", scene " + SceneManager.loadedScene + ", cover shown " + dialog.gameObject.FindDeep("Cover").activeSelf);
		// Leaving for Title makes Quest the last scene. Hiding and showing the dialog again reruns
		// Initialize, after which the test expects the retry button to be shown.
		MainManager.LoadScene(null, Scene.Title);
		dialog.gameObject.SetActive(false);
		dialog.gameObject.SetActive(true);
		Console.WriteLine("   shown again after the Quest scene: retry shown " + dialog.gameObject.FindDeep("Retry").activeSelf);

		Console.WriteLine("Quest panel");
		var panel = Host.QuestPanel();
		// The damage is 300 of 1200, so the gauge fills to 0.25.
		panel.SetInfo(new TblUnitDto { unitId = 1001, level = 12 }, 300, 1200);
		Panel(panel);
		panel.SetInfo("102_7_3_2_450", 900);
		Panel(panel);
	}

	/// <summary>
	/// Runs on the main thread during a frame. It prints the loading overlay's state as it stands
	/// while the reply is handled.
	/// </summary>
	private static void Reply(string request, RewardLoginJo reply) {
		replies++;
		Console.WriteLine("   " + request + ": get " + reply.get + ", total " + reply.total + ", progress type "
			+ (RewardLoginProgressDto.RewardLoginType)reply.progress[0].type + " count " + reply.progress[0].count
			+ ", ServerTime " + Service.ServerTime.ToString("yyyy-MM-dd HH:mm:ss")
			+ ", loading overlay shown " + Resources.Load<GameObject>(Host.Loading).activeSelf);
	}

	private static void Failed() {
		Console.WriteLine("   request failed");
	}

	/// <summary>
	/// Replaces line breaks so the two-line icon text prints on one line.
	/// </summary>
	private static void Panel(QuestStatusMonster panel) {
		Console.WriteLine("   icon " + Host.Text(panel.gameObject, "MonsterIcon").Replace("\n", " ") + ", damage "
			+ Host.Text(panel.gameObject, "Damage") + ", gauge " + panel.gameObject.FindDeep("Gauge").GetComponent<Image>().fillAmount);
	}
}
