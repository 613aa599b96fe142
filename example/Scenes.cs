// The engine's part for the game's scenes: the build list, each scene's objects with their components and
// serialized fields (built as code, no scene files), and the store's catalogue.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	static readonly string[] products =
	{
		"noadss|Remove ads|$0.99", "unlockalltrains|Unlock all trains|$2.99", "unlockalllevels|Unlock all levels|$2.99",
		"pack1|10000 coins|$0.99", "pack2|25000 coins|$1.99", "pack3|55000 coins|$3.99", "pack4|125000 coins|$7.99",
		"pack5|300000 coins|$14.99", "com.integer.noads|Remove ads|$0.99", "com.integer.alllevels|Unlock all levels|$2.99",
		"com.integer.alltrains|Unlock all trains|$2.99", "com.integer.alllevelsandtrains|Unlock all levels and trains|$4.99",
		"com.integer.minipack|Mini pack|$0.99", "com.integer.boosterpack|Booster pack|$1.99", "com.integer.superpack|Super pack|$2.99",
		"com.integer.propack|Pro pack|$4.99", "com.integer.megapack|Mega pack|$9.99", "com.integer.ultrapack|Ultra pack|$19.99"
	};

	static List<GameObject> toActivate;

	public static void Install()
	{
		Application.buildList = new[] { "Splash", "GameUI", "TrainSelectionPage", "Level1" };
		Application.sceneBuilder = Build;
		foreach (string[] p in products.Select(p => p.Split('|')))
			GoogleIAB.catalogue[p[0]] = new GoogleIABItem { description = p[1], formattedPrice = p[2] };
	}

	/// <summary>Builds the objects inactive, sets their fields, then activates them in order, so that Awake sees the fields.</summary>
	static void Build(int index)
	{
		toActivate = new List<GameObject>();
		new Action[] { Splash, GameUI, TrainSelectionPage, Level1 }[index]();
		foreach (GameObject go in toActivate)
			go.SetActive(true);
	}

	static GameObject Make(string name, bool active = true, Vector3 position = default(Vector3))
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		go.transform.position = position;
		if (active)
			toActivate.Add(go);
		return go;
	}

	static T Add<T>(string name, bool active = true) where T : Component
	{
		return Make(name, active).AddComponent<T>();
	}

	// A serialized field, public or private, as the Inspector sets it.
	static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
	}

	static void Splash()
	{
		Add<LoadLevel>("LoadLevel");
		Set(Add<loadRotater>("loadRotater"), "background", Make("Background"));
	}

	static void GameUI()
	{
		Add<AdsManager>("AdsManager");
		Add<AdMob_Manager>("AdMob_Manager");
		IAB_PriceHandler priceHandler = Add<IAB_PriceHandler>("IAB_PriceHandler");
		priceHandler.SelfUILabel = priceHandler.gameObject.AddComponent<Text>();
		priceHandler.PrependString = "All trains for ";
		priceHandler.AppendString = " only";
		IAB_Manager store = Add<IAB_Manager>("IAB_Manager");
		store.PublicKey = "EXAMPLE_PUBLIC_KEY";
		store.ItemList = products.Select(p => new IABInventory { ProductID = p.Split('|')[0] }).ToList();
		store.PriceHandlers.Add(priceHandler);
		PushNotificator push = Add<PushNotificator>("PushNotificator");
		push.appID = "EXAMPLE_ONESIGNAL_APP_ID";
		push.googlePojectNumber = "EXAMPLE_PROJECT_NUMBER";
		Add<GSConfig>("GSConfig");
		PlayGSHandler playGames = Add<PlayGSHandler>("PlayGSHandler");
		Set(playGames, "ClientID", "EXAMPLE_CLIENT_ID");
		Set(playGames, "LeaderBoardID", GPGSIds.leaderboard_score);
		playGames.AchievementIDs = new[] { GPGSIds.achievement_unlock_level_6, GPGSIds.achievement_unlock_level_11,
			GPGSIds.achievement_unlock_level_16, GPGSIds.achievement_unlock_level_21, GPGSIds.achievement_unlock_level_26,
			GPGSIds.achievement_unlock_all_levels, GPGSIds.achievement_unlock_all_trains, GPGSIds.achievement_collect_50_stars,
			GPGSIds.achievement_collect_100_stars, GPGSIds.achievement_collect_all_stars };
		Add<SoundController>("SoundController");
		Add<UIHandler>("UIHandler").Pages = new[] { Make("MainMenuPage"), Add<FreeCoinsPage>("FreeCoinsPage").gameObject, Make("StorePage", false) };
		Add<ExitScript>("ExitScript");
		Add<LevelSelectionHandler>("LevelSelectionHandler").Locks = Enumerable.Range(1, 30).Select(i => Make("Lock" + i)).ToArray();
		Add<GameManager>("GameManager");
		Add<GoogleMobileAdsDemoScript>("GoogleMobileAdsDemoScript");
		_ = ExternalInterfaceHandler.Instance;
	}

	static void TrainSelectionPage()
	{
		Add<TrainSelectionHandler>("TrainSelectionHandler").StorePage = Make("StorePage", false);
		Add<NotEnoughCoins>("NotEnoughCoins");
		Add<GoogleMobileAdsDemoScript>("GoogleMobileAdsDemoScript");
		Add<ExitScript>("ExitScript");
		Add<SoundController>("SoundController");
	}

	static void Level1()
	{
		GamePlayManager gamePlay = Add<GamePlayManager>("GamePlayManager");
		gamePlay.SoundOnImage = Make("SoundOnImage");
		gamePlay.SoundOffImage = Make("SoundOffImage", false);
		gamePlay.FailPopUp = Make("FailPopUp", false);
		Add<MultiPause>("MultiPause").PausePopUp = Make("PausePopUp");
		Add<TrainMultiPlayerManager>("TrainMultiPlayerManager");
		Add<PointerHandler>("PointerHandler");
		GameObject mainCamera = Make("MainCamera", true, new Vector3(0, 5, -10));
		mainCamera.AddComponent<Camera>();
		CameraSmoothFollowWithRotation follow = mainCamera.AddComponent<CameraSmoothFollowWithRotation>();
		follow.enabled = false;
		GameObject[] trains = new[] { "Train1", "Train2" }.Select(name =>
		{
			GameObject prefab = GameObject.Prefab(name);
			prefab.AddComponent<TrainMovementScript>()._EngineRigidBody = prefab.AddComponent<Rigidbody>();
			return prefab;
		}).ToArray();
		GameObject spawnPoint = Make("TrainSpawnPoint", true, new Vector3(10, 0, 5));
		spawnPoint.transform.rotation = Quaternion.LookRotation(new Vector3(1, 0, 0));
		TrainManager trainManager = Add<TrainManager>("TrainManager");
		Set(trainManager, "_smoothFollow", follow);
		Set(trainManager, "_DiffTrains", trains);
		Set(trainManager, "_trainPos", spawnPoint.transform);
		GameObject uiCamera = Make("UICamera", true, new Vector3(0, 0, -10));
		uiCamera.AddComponent<Camera>();
		PositionController corner = Add<PositionController>("PauseButton");
		corner.gameObject.AddComponent<SpriteRenderer>().bounds = new Bounds(Vector3.zero, new Vector3(2, 1, 0));
		Set(corner, "mCamera", uiCamera.GetComponent<Camera>());
		Set(corner, "gap", new Vector2(0.4f, 0.2f));
		Set(corner, "isLeftSide", true);
		TrainMoveForthAndBack shuttle = Add<TrainMoveForthAndBack>("ShuttleTrain");
		shuttle.waypoint = new[] { Make("Waypoint1", true, new Vector3(0, 0, 20)).transform, Make("Waypoint2", true, new Vector3(0, 0, -20)).transform };
		shuttle.speed = 5;
		Add<GoogleMobileAdsDemoScript>("GoogleMobileAdsDemoScript");
		Add<ExitScript>("ExitScript");
		Add<SoundController>("SoundController");
	}
}
