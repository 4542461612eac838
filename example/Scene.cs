// The engine's part, played here: the scenes laid out in code as the game's scenes would hold them, and
// the messages that the engine sends to their scripts.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    public readonly List<GameObject> Objects = new List<GameObject>();

    public GameObject this[string name] => Objects.First(o => o.name == name);

    public T Get<T>(string name) => this[name].GetComponent<T>();

    GameObject Add(string name, bool active = true, float z = 0f)
    {
        var obj = new GameObject(name);
        obj.SetActive(active);
        obj.transform.position = new Vector3(0f, 0f, z);
        Objects.Add(obj);
        return obj;
    }

    // As the engine does, only active objects that are still there get the message.
    public void Send(string message)
    {
        foreach (var obj in Objects.Where(o => o != null && o.activeSelf).ToArray())
            obj.SendMessage(message);
    }

    public void Open()
    {
        Send("Awake");
        Send("Start");
    }

    // One frame with one physics step; a trigger or car whose z the jeep reaches in it gets
    // OnTriggerEnter, once.
    public void Step()
    {
        var jeep = Objects.FirstOrDefault(o => o.name == "jeep");
        float before = jeep?.transform.position.z ?? 0f;
        Send("FixedUpdate");
        Send("Update");
        foreach (var obj in Objects.Where(o => jeep != null && o != jeep && o.activeSelf && o.GetComponent<Collider>() != null).ToArray())
        {
            float z = obj.transform.position.z;
            if (before < z && z <= jeep.transform.position.z)
                obj.SendMessage("OnTriggerEnter", jeep.GetComponent<Collider>());
        }
        Time.time += Time.deltaTime;
    }

    // The levels whose lock overlay is off; levels 1, 11 and 21 have none.
    public string OpenLevels() => string.Join(" ", Enumerable.Range(1, 30).Where(n => Objects.All(o => o.name != $"Level{n}Unlock" || !o.activeSelf)));

    public static Scene Load(int index) => index == 0 ? Menu() : index == 1 ? Game() : Loading();

    // Scene 0: the main menu with its panels, the 27 lock overlays and the high-score text.
    public static Scene Menu()
    {
        var scene = new Scene();
        var menu = scene.Add("MainMenuUI");
        menu.AddComponent<AudioSource>();
        var ui = menu.AddComponent<MainMenuUI>();
        menu.AddComponent<StageLevels>();
        foreach (var field in typeof(MainMenuUI).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.DeclaringType == typeof(MainMenuUI)))
            field.SetValue(ui, scene.Add(field.Name, field.Name != "QuitPanel"));
        ui.sound = new AudioClip { name = "click" };
        ui.HighScore = scene.Add("HighScore").AddComponent<Text>();
        return scene;
    }

    // Scene 1: the jeep, two road sections 1280 apart with their triggers, and a traffic car.
    public static Scene Game()
    {
        var scene = new Scene();
        var jeep = scene.Add("jeep");
        jeep.transform.position = new Vector3(-358f, 4.39f, 0f);
        jeep.AddComponent<Collider>();
        jeep.AddComponent<AudioSource>();
        var car = jeep.AddComponent<CarController2>();
        car.Slider = scene.Add("Slider");
        car.Slider.AddComponent<Slider>();
        car.CountText = scene.Add("CountText").AddComponent<Text>();
        car.needle = scene.Add("needle").AddComponent<RectTransform>();
        car.LevelCompleted = scene.Add("LevelCompleted", false);
        car.raceSound = new AudioClip { name = "race" };
        car.sound = new AudioClip { name = "gear" };

        var areas = scene.Add("AreaManager").AddComponent<AreaManager>();
        areas.firstArea = scene.Add("Road1", true, 640f);
        areas.firstArea.AddComponent<Collider>();
        areas.firstArea.AddComponent<GenerateArea>();
        areas.secondArea = scene.Add("Road2", false, 1920f);
        areas.secondArea.AddComponent<Collider>();
        areas.secondArea.AddComponent<GenerateArea2>();

        var traffic = scene.Add("Stockcar");
        traffic.transform.position = new Vector3(-358f, 10.31798f, 300f);
        traffic.AddComponent<Collider>();
        traffic.AddComponent<FirstCarTraffic1>();
        traffic.AddComponent<CollisionRules>();
        return scene;
    }

    // Scene 2: the loading screen and its bar.
    public static Scene Loading()
    {
        var scene = new Scene();
        var slider = scene.Add("Slider");
        slider.AddComponent<Slider>();
        scene.Add("LoadingScreen").AddComponent<LoadingScreen>().slider = slider;
        return scene;
    }
}
