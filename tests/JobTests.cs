/*
 * xUnit tests that drive the game's components through the stub engine. Each test builds objects,
 * calls Engine.Step to run Awake, Start, updates and coroutines, then asserts on the loaded level,
 * Key balance, overlay or spawned hazards. Every instance starts with an overlay canvas and a
 * GameController tagged "GameController", and it clears the level name.
 */
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class JobTests : System.IDisposable {
	Canvas canvas = Overlay();
	GameController controller = Make<GameController>("GameController");

	public JobTests() => Application.loadedLevelName = null;
	/// <summary>
	/// Destroy only marks objects dead, so they stay in Engine.objects; Step and the hazard count
	/// skip them.
	/// </summary>
	public void Dispose() => Engine.objects.ForEach(Object.Destroy);

	/// <summary>
	/// The new GameObject takes the argument as both its name and its tag.
	/// </summary>
	static T Make<T>(string tag = "") where T : Component, new() => new GameObject(tag, tag).AddComponent<T>();

	static Canvas Overlay() {
		var canvas = Make<Canvas>();
		return canvas.gameObject.AddComponent<LoadingScreen>().loadingCanvas = canvas;
	}

	[Fact]
	public void Boot() {
		Make<LoadLevelOnAwake>().level = "Menu";
		Engine.Step(1);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void ResumeWithoutKeyFirstOrStoredLevel() {
		var menu = Make<LoadLevelAuto>();
		(menu.keysPanel = new GameObject("")).SetActive(false);
		Engine.Step(1);
		menu.loadLevel();
		// With no Key nothing may load, so the name stays null as the constructor set it, and the
		// keys panel must show.
		Assert.Equal((null, true), (Application.loadedLevelName, menu.keysPanel.activeSelf));
		StoreInventory.GiveItem("Key", 2);
		menu.loadLevel();
		// The controller's first Start stored a null level name, and with a Key the menu is
		// expected to fall back to CityLevel_1.
		Assert.Equal("CityLevel_1", Application.loadedLevelName);
		Application.loadedLevelName = "CityLevel_3";
		Make<GameController>();
		menu = Make<LoadLevelAuto>();
		// This step runs the new GameController's Start, which stores CityLevel_3 for the fresh
		// menu to resume.
		Engine.Step(1);
		menu.loadLevel();
		// Two Keys were given and two loads succeeded, so a balance of 0 means each load used one
		// Key.
		Assert.Equal(("CityLevel_3", 0, true), (Application.loadedLevelName, StoreInventory.GetItemBalance("Key"), canvas.enabled));
	}

	[Fact]
	public void LevelButtonWithoutAndWithKey() {
		var button = Make<LoadLevelKeys>();
		button.level = "CityLevel_2";
		(button.keysPanel = new GameObject("")).SetActive(false);
		Engine.Step(1);
		button.OnPointerClick(null);
		// Without a Key the click must start no load and leave the overlay off, showing the keys
		// panel instead.
		Assert.Equal((false, false, true), (Application.isLoadingLevel, canvas.enabled, button.keysPanel.activeSelf));
		StoreInventory.GiveItem("Key", 1);
		button.LevelLoad();
		Assert.Equal(("CityLevel_2", 0, true), (Application.loadedLevelName, StoreInventory.GetItemBalance("Key"), canvas.enabled));
	}

	[Fact]
	public void NextLevel() {
		var next = Make<LoadNextLevel>();
		(next.gamecontroller, controller.nextLevelName) = (controller, "CityLevel_2");
		Engine.Step(1);
		next.OnPointerClick(null);
		Assert.Equal(("CityLevel_2", true), (Application.loadedLevelName, canvas.enabled));
	}

	[Fact]
	public void LoadingOverlay() {
		var later = Overlay();
		Engine.Step(1);
		LoadingScreen.show();
		Application.LoadLevelAsync("CityLevel_4");
		Engine.Step(1);
		// The second overlay must be gone after a step, while the first stays shown during the
		// load.
		Assert.Equal((false, true), ((bool)later, canvas.enabled));
		Engine.Step(1);
		Object.Destroy(canvas.gameObject);
		LoadingScreen.show();
		// After a step ends the load, show must leave a destroyed overlay off.
		Assert.False(canvas.enabled);
	}

	[Fact]
	public void RoadSpeed() {
		var body = Make<Rigidbody>();
		body.gameObject.AddComponent<RoadSpeed>();
		Engine.Step(1);
		controller.curSpeed = 8;
		Engine.Step(1);
		Assert.Equal(new Vector3(0, 0, 8), body.velocity);
	}

	[Theory, InlineData(true), InlineData(false)]
	public void HazardWavesUntilGameOverOrBoss(bool boss) {
		var spawner = Make<SpawnController>();
		(spawner.hazards, spawner.spawnValues, spawner.hazardCount, spawner.spawnWait, spawner.startWait, spawner.waveWait) = (new[] { new GameObject("Rock") }, new Vector3(4, 0, 20), 2, 1, 2, 3);
		// Select is lazy, so the steps run only when Assert.Equal enumerates counts, once.
		var counts = new int[10].Select((_, i) => {
			if (i == 8) (controller.gameOver, controller.levelBossActive) = (!boss, boss);
			Engine.Step(1);
			// g && skips objects destroyed by earlier tests; only clones within the spawn range x
			// ±4 at z 20 are counted.
			return Engine.objects.Count(g => g && g.name == "Rock(Clone)" && g.transform.position is { x: >= -4 and <= 4, z: 20 });
		});
		// startWait 2 puts the first rock at step 2 and spawnWait 1 puts the second at step 3. The
		// wave pause lasts until step 7, and the flag set before step 8 keeps the count at 3.
		Assert.Equal(new[] { 0, 0, 1, 2, 2, 2, 2, 3, 3, 3 }, counts);
	}
}
