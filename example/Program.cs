// The engine's part and no more: builds a scene's objects as the scene files would, runs frames and
// delivers clicks, so the scripts run as the engine runs them.
// Usage: dotnet run --project example -- WORD...  (a button's name clicks it; watch and skip end the ad)
using System;
using System.Collections.Generic;
using System.Linq;
using AnimationOrTween;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

static class Program
{
    static string scene;
    static List<GameObject> objects;

    static void Main(string[] words)
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        Load("start");
        Frames();
        Show("open");
        foreach (var word in words)
        {
            if (word == "watch" || word == "skip")
            {
                if (Advertisement.showing == null)
                {
                    Console.WriteLine(word + ": no ad on screen");
                }
                else
                {
                    Advertisement.End(word == "watch" ? ShowResult.Finished : ShowResult.Skipped);
                }
            }
            else
            {
                var button = objects.FirstOrDefault(o => o.name == word && o.GetComponent<UIButton>() != null);
                if (button == null)
                {
                    Console.WriteLine(word + ": ignored, no such button in " + scene);
                }
                else if (!button.GetComponent<UIButton>().isEnabled)
                {
                    Console.WriteLine(word + ": ignored, the button is disabled");
                }
                else
                {
                    button.SendMessage("OnClick");
                }
            }
            Frames();
            Show(word);
        }
    }

    /// <summary>
    /// Builds the scene's objects and calls Start on each before its first Update.
    /// </summary>
    static void Load(string name)
    {
        scene = name;
        objects = new List<GameObject>();
        if (name == "start")
        {
            var select = Add("UI_Scene_start");
            select.AddComponent<UI_Scene_start>().label_gold = select.AddComponent<UILabel>();
            for (int n = 0; n <= 9; n++)
            {
                var button = Button(n == 0 ? "action" : "map" + n);
                var script = button.AddComponent<UI_Scene_start_button>();
                script.Num = n;
                if (n == 0)
                {
                    script.label_use = button.AddComponent<UILabel>();
                }
            }
        }
        else
        {
            Add("Game").AddComponent<Game>();
            Add("Player").AddComponent<Player>();
            Add("TGSDK_obj").AddComponent<TGSDK_obj>();
            Add("UnityAdsExample").AddComponent<UnityAdsExample>();
            Button("start").AddComponent<UI_start_button>();
            var pause = Button("pause");
            pause.AddComponent<TweenPosition>();
            pause.AddComponent<UI_stop_button>().Num = 0;
            var resume = Button("resume");
            resume.AddComponent<TweenPosition>();
            resume.AddComponent<UI_stop_button>().Num = 1;
            Button("video").AddComponent<UI_video_button>();
            Button("restart").AddComponent<UI_restart_button>();
            Button("level").AddComponent<UI_level_button>();
        }
        foreach (var o in objects)
        {
            o.SendMessage("Start");
        }
    }

    static GameObject Add(string name)
    {
        var o = new GameObject(name);
        objects.Add(o);
        return o;
    }

    /// <summary>
    /// An object with the UIButton through which NGUI delivers its clicks.
    /// </summary>
    static GameObject Button(string name)
    {
        var o = Add(name);
        o.AddComponent<UIButton>();
        return o;
    }

    /// <summary>
    /// Half a second of frames: Update on every object, then LateUpdate on every object; a scene asked
    /// for is built in place of the current one before the next frame.
    /// </summary>
    static void Frames()
    {
        Time.deltaTime = 0.125f;
        for (int frame = 0; frame < 4; frame++)
        {
            foreach (var o in objects)
            {
                o.SendMessage("Update");
            }
            foreach (var o in objects)
            {
                o.SendMessage("LateUpdate");
            }
            if (SceneManager.requested != null)
            {
                var next = SceneManager.requested;
                SceneManager.requested = null;
                Load(next);
            }
        }
    }

    /// <summary>
    /// One line of what a player would see.
    /// </summary>
    static void Show(string word)
    {
        var line = word + " -> [" + scene + "] saved gold " + PlayerPrefs.GetInt("Gold");
        if (scene == "start")
        {
            line += ", gold label " + objects[0].GetComponent<UILabel>().text;
        }
        else
        {
            line += ", Game_start " + Game.Game_start + ", Game_stop " + Game.Game_stop;
        }
        if (Advertisement.showing != null)
        {
            line += ", ad on screen: " + Advertisement.showing;
        }
        line += " |";
        foreach (var o in objects.Where(o => o.GetComponent<UIButton>() != null))
        {
            line += " " + o.name + (o.GetComponent<UIButton>().isEnabled ? " on" : " off");
            if (o.GetComponent<UILabel>() != null)
            {
                line += " " + o.GetComponent<UILabel>().text;
            }
            if (o.GetComponent<TweenPosition>() != null)
            {
                line += " " + o.GetComponent<TweenPosition>().direction;
            }
            line += ";";
        }
        Console.WriteLine(line);
    }
}
