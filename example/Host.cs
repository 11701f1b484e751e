using System;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using uTools;

/// <summary>
/// The host's part, as the editor and the engine would do it: the prefabs under Resources, the
/// stage-select dialog and quest panel as a scene holds them, serialized fields, and frames.
/// </summary>
public static class Host {
	public const string AssetLoad	= "Prefabs/Dialog/AssetLoadCanvas";
	public const string Failure		= "Prefabs/Dialog/FailureServiceCanvas";
	public const string Loading		= "Prefabs/Dialog/LoadingServiceCanvas";

	/// <summary>
	/// Makes this thread the main thread, points requests at this machine and registers the
	/// prefabs once, each with only the children and components that the code looks up.
	/// </summary>
	public static void Start() {
		PlayerLoop.Frame(0);
		PlayerPrefs.SetInt("CF/Global Server", 0);
		if (Resources.Load<GameObject>(AssetLoad) != null) {
			return;
		}
		var assetLoad = Prefab(AssetLoad);
		assetLoad.AddComponent<AssetLoadCanvas>();
		var canvas = Child(assetLoad, "AssetLoad");
		var content = Child(Child(canvas, "LoadDialog"), "Object");
		Child(content, "Slider").AddComponent<Slider>();
		Child(content, "Progress").AddComponent<Text>();
		Child(content, "Text").AddComponent<Text>();
		Child(canvas, "FailureDialog");
		Prefab(Failure).AddComponent<FailureServiceCanvas>();
		Prefab(Loading).AddComponent<uTweenAlpha>();
	}

	/// <summary>
	/// The stage-select dialog, not yet shown: ten icons, a hidden cover and a retry button.
	/// </summary>
	public static TestStageSelectDialog StageSelect() {
		var root = new GameObject("TestStageSelectDialog");
		root.SetActive(false);
		var dialog = root.AddComponent<TestStageSelectDialog>();
		var icons = new TestStageSelectIcon[10];
		for (int i = 0; i < icons.Length; i++) {
			icons[i] = Child(root, "Icon" + i).AddComponent<TestStageSelectIcon>();
			Set(icons[i], "info", icons[i].gameObject.AddComponent<Text>());
		}
		Set(dialog, "iconPrefab", icons);
		var cover = Child(root, "Cover");
		cover.SetActive(false);
		Set(dialog, "cover", cover);
		Set(dialog, "retry", Child(root, "Retry"));
		return dialog;
	}

	/// <summary>
	/// A quest panel: the monster icon, the damage text and the gauge.
	/// </summary>
	public static QuestStatusMonster QuestPanel() {
		var root = new GameObject("QuestStatusMonster");
		var panel = root.AddComponent<QuestStatusMonster>();
		var icon = Child(root, "MonsterIcon").AddComponent<CityMonsterIcon>();
		Set(icon, "info", icon.gameObject.AddComponent<Text>());
		Set(panel, "monsterIcon", icon);
		Set(panel, "damage", Child(root, "Damage").AddComponent<Text>());
		Set(panel, "gauge", Child(root, "Gauge").AddComponent<Image>());
		return panel;
	}

	public static string Text(GameObject root, string path) {
		return root.FindDeep(path).GetComponent<Text>().text;
	}

	/// <summary>
	/// Runs frames until done says so, or ten seconds pass.
	/// </summary>
	public static void Frames(Func<bool> done) {
		for (var end = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < end; Thread.Sleep(5)) {
			PlayerLoop.Frame(0.005f);
		}
	}

	private static GameObject Prefab(string path) {
		var prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
		prefab.SetActive(false);
		Resources.Add(path, prefab);
		return prefab;
	}

	private static GameObject Child(GameObject parent, string name) {
		var child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	private static void Set(object target, string field, object value) {
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}
}
