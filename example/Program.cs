// The start: does the host's part of loading the game's first scene, the main menu ("main scene"),
// on the engine stand-in. Each line of standard input is the name of a mainmenuebuttons button
// method (a tap) or "wait N" for N seconds of frames.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

class Program
{
    static void Main()
    {
        Frames.Reset();
        var menu = new GameObject("menu");
        menu.AddComponent<AudioSource>();
        var buttons = menu.AddComponent<mainmenuebuttons>();
        buttons.settingstrain = Panel("settingstrain", false);
        buttons.mainmenu = Panel("mainmenu", true);
        buttons.soundon = Panel("soundon", false);
        buttons.soundoff = Panel("soundoff", true);
        buttons.loadingmain = Panel("loadingmain", false);
        GameObject[] panels = { buttons.settingstrain, buttons.mainmenu, buttons.soundon, buttons.soundoff, buttons.loadingmain };
        Frames.Step();
        Show(panels);

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0) continue;
            if (line.StartsWith("wait "))
                Frames.Run(float.Parse(line.Substring(5), System.Globalization.CultureInfo.InvariantCulture));
            else
            {
                var tap = typeof(mainmenuebuttons).GetMethod(line);
                if (tap == null) { Console.WriteLine("no such button: " + line); continue; }
                tap.Invoke(buttons, null);
                Frames.Step();
            }
            Show(panels);
        }
    }

    static GameObject Panel(string name, bool active)
    {
        var go = new GameObject(name);
        go.SetActive(active);
        return go;
    }

    static void Show(GameObject[] panels)
    {
        Console.WriteLine("panels: " + string.Join(", ", panels.Where(p => p && p.activeSelf).Select(p => p.name)));
        Console.WriteLine("banners: " + string.Join(", ", admob.Admob.Instance().banners));
        if (Application.openedURL != null) Console.WriteLine("url: " + Application.openedURL);
        Console.WriteLine("scene: " + SceneManager.GetActiveScene().name);
    }
}
