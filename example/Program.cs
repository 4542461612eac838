// The start: `dotnet run --project example -- N` plays level N (1 to 30, default 1) the way a player
// would, with this example in the engine's part. The scripts' Debug.Log lines go to standard error.
using System;
using UnityEngine;
using UnityEngine.UI;

int level = args.Length > 0 ? int.Parse(args[0]) : 1;

var menu = ShowMenu();
var ui = menu["MainMenuUI"];
ui.SendMessage("Play");
ui.SendMessage($"Stage{(level - 1) / 10 + 1}Levels");
ui.SendMessage("SelectLevel", level);

var loading = Scene.Load(Application.loadedLevel);
loading.Open();
Console.WriteLine($"loading: bar {loading.Get<Slider>("Slider").value} of 10 after {Time.time} s, opens scene {Application.loadedLevel}");

var game = Scene.Load(Application.loadedLevel);
game.Open();
var jeep = game["jeep"];
var bar = game.Get<Slider>("Slider");
int step = 0;
while (Time.timeScale > 0f && step < 100000)
{
    // The player: race, tilt left then right, release and brake for a while, then race to the end.
    if (step == 0 || step == 900)
        jeep.SendMessage("OnButtonPress");
    if (step == 500)
        jeep.SendMessage("OnButtonRelease");
    if (step == 700)
        jeep.SendMessage("OnBrakePress");
    Input.acceleration = new Vector3(step >= 200 && step < 300 ? -0.3f : step >= 300 && step < 350 ? 0.5f : 0f, 0f, 0f);
    game.Step();
    if (++step % 300 == 0)
        Console.WriteLine($"step {step}: z {jeep.transform.position.z:0}, x {jeep.transform.position.x:0}, speed {game.Get<Text>("CountText").text}, needle {game["needle"].transform.eulerAngles.z:0.0}, progress {bar.value:0} of {bar.maxValue}");
}
Console.WriteLine($"level {level} at step {step}: level-completed panel {(game["LevelCompleted"].activeSelf ? "shown" : "hidden")}; unlock {PlayerPrefs.GetInt("unlock")}, unlock2 {PlayerPrefs.GetInt("unlock2")}, unlock3 {PlayerPrefs.GetInt("unlock3")}; score {CollisionRules.CountScore}, high score {PlayerPrefs.GetInt("Hscore")}");

Console.WriteLine("the app starts again");
Time.timeScale = 1f;
ShowMenu();

static Scene ShowMenu()
{
    var menu = Scene.Load(0);
    menu.Open();
    menu.Step();
    Console.WriteLine($"menu: high score {menu.Get<Text>("HighScore").text}; levels open: {menu.OpenLevels()}");
    return menu;
}
