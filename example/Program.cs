/*
 * Builds a scene by hand on the stub engine and runs it: a loading overlay, a boot object set to
 * load "Menu", a menu and level button sharing a hidden keys panel, then a level with road body,
 * hazard spawner and next-level button. Fields are set before the Engine.Step that runs their
 * components' Awake and Start. The logs report the level, keys panel, road speed, hazard clones
 * and overlay.
 */
using UnityEngine;

var canvas = new GameObject("Overlay").AddComponent<Canvas>();
canvas.gameObject.AddComponent<LoadingScreen>().loadingCanvas = canvas;
new GameObject("Boot").AddComponent<LoadLevelOnAwake>().level = "Menu";
var keysPanel = new GameObject("KeysPanel");
keysPanel.SetActive(false);
var menu = new GameObject("Menu").AddComponent<LoadLevelAuto>();
var button = menu.gameObject.AddComponent<LoadLevelKeys>();
(menu.keysPanel, button.keysPanel, button.level) = (keysPanel, keysPanel, "CityLevel_2");
Engine.Step(1);
menu.loadLevel();
Debug.Log($"Booted {Application.loadedLevelName}; no key: keys panel {keysPanel.activeSelf}");
// Hides the panel again so that the button click's log does not reflect the menu's earlier call.
keysPanel.SetActive(false);
button.OnPointerClick(null);
Debug.Log("Level button: keys panel " + keysPanel.activeSelf);

var level = new GameObject("Level", "GameController");
var controller = level.AddComponent<GameController>();
var road = level.AddComponent<Rigidbody>();
level.AddComponent<RoadSpeed>();
var spawner = level.AddComponent<SpawnController>();
var next = level.AddComponent<LoadNextLevel>();
(controller.nextLevelName, controller.curSpeed, next.gamecontroller) = ("CityLevel_2", 12, controller);
(spawner.hazards, spawner.spawnValues, spawner.hazardCount, spawner.spawnWait) = (new[] { new GameObject("Rock"), new GameObject("Cone") }, new(3, 0, 30), 2, 1);
for (int i = 0; i < 4; i++) Engine.Step(1);
Debug.Log("Road speed " + road.velocity.z);
foreach (var hazard in Engine.objects.FindAll(g => g.name.EndsWith("(Clone)")))
	Debug.Log(hazard.name + " at x " + hazard.transform.position.x);
next.OnPointerClick(null);
Engine.Step(1);
Debug.Log($"Loading {Application.loadedLevelName}: overlay {canvas.enabled}");
Engine.Step(1);
Debug.Log("Loaded: overlay " + canvas.enabled);
