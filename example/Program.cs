// The example host: builds the scenes an editor would hold and plays the engine's and the player's part.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A console host that drives the game. Main opens the Menu scene and prints a status line. It then
/// reads commands from standard input, running each through Do and printing the status again, until
/// input ends. Open gives the engine the scene list and Build as its build callback, so every scene
/// load, including one requested during a frame, comes back through Build. Build creates that
/// scene's objects and runs one frame. The static fade field always points at the Image of the last
/// fade object built, and Screen reads it.
/// </summary>
public static class Program
{
    public const float step = 0.02f;
    public static string scene;
    public static Image fade;

    public static void Main()
    {
        Open("Menu");
        Console.WriteLine(Screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Do(line);
            Console.WriteLine(Screen());
        }
    }

    public static void Open(string name)
    {
        // Index 1 is Level, which is what Application.LoadLevel(1) resolves to through this array.
        Engine.scenes = new string[] { "Menu", "Level" };
        Engine.build = Build;
        Engine.Load(name);
    }

    public static void Build(string name)
    {
        Console.WriteLine("load " + name);
        scene = name;
        if (name == "Menu")
        {
            Menu();
        }
        else
        {
            Level();
        }
        // This first frame lets each new behaviour's Start run before the next command or status
        // line.
        Engine.Frame(step);
    }

    public static void Menu()
    {
        int[] cost = { 0, 100, 200 };
        Sprite[] sprites = new Sprite[3];
        for (int n = 0; n < 3; n++)
        {
            // Names button0 to button2 let the press command and Screen find each button by its
            // index.
            SkinBTN btn = new GameObject("button" + n, typeof(SkinBTN)).GetComponent<SkinBTN>();
            btn.mySkinNumb = n;
            btn.myCost = cost[n];
            btn.okImg = new GameObject("okImg" + n);
            btn.DownTextImg = new GameObject("DownTextImg" + n);
            btn.TextSet = new GameObject("TextSet" + n);
            btn.TextCost = new GameObject("TextCost" + n, typeof(Text));
            btn.TextCost2 = btn.TextCost.GetComponent<Text>();
            // Screen prints these sprite names for the menu picture.
            sprites[n] = new Sprite { name = "skin" + n };
        }
        new GameObject("picture", typeof(Image), typeof(SkinMenu)).GetComponent<SkinMenu>().skin = sprites;
        TextLang label = new GameObject("label", typeof(Text), typeof(TextLang)).GetComponent<TextLang>();
        label.RusText = "Играть";
        label.EngText = "Play";
        SplashStartSceneScreen splash = new GameObject("splash", typeof(SplashStartSceneScreen)).GetComponent<SplashStartSceneScreen>();
        splash.img = Fade(new Color(0, 0, 0, 0));
        splash.timeToSplash = 1;
    }

    public static void Level()
    {
        new GameObject("player", typeof(Collider2D)).tag = "Player";
        new GameObject("stick", typeof(Collider2D));
        new GameObject("bonus", typeof(bonus), typeof(Collider2D));
        SplashToNextLVL splash = new GameObject("splash", typeof(SplashToNextLVL)).GetComponent<SplashToNextLVL>();
        splash.img = Fade(new Color(1, 1, 1, 0));
        // While inactive, the fade object is skipped by Find and by Frame, but the static fade
        // still lets Screen read its alpha.
        splash.img.SetActive(false);
        splash.timeToSplash = 5;
    }

    static GameObject Fade(Color color)
    {
        GameObject img = new GameObject("fade", typeof(Image));
        // This overwrites the static on each call, so the image built latest wins.
        fade = img.GetComponent<Image>();
        fade.color = color;
        return img;
    }

    /// <summary>
    /// One line of the player's input, then its frames.
    /// </summary>
    public static void Do(string line)
    {
        string[] word = line.Split(' ');
        // Any command, even an unknown one, advances one frame unless wait sets a different count.
        int frames = 1;
        if (word[0] == "set")
        {
            // A missing or non-numeric value makes this throw.
            PlayerPrefs.SetInt(word[1], int.Parse(word[2]));
        }
        else if (word[0] == "press")
        {
            GameObject.Find("button" + word[1]).GetComponent<SkinBTN>().PressBtn();
        }
        else if (word[0] == "play")
        {
            // These are static, so they outlast Engine.Load, which only clears objects.
            SplashStartSceneScreen.loadScene = "Level";
            SplashStartSceneScreen.startTimer = true;
        }
        else if (word[0] == "touch")
        {
            // If bonus is not found, the ?. skips the whole call, and the argument is never
            // evaluated. Otherwise an unknown object name throws.
            GameObject.Find("bonus")?.SendMessage("OnTriggerEnter2D", GameObject.Find(word[1]).GetComponent<Collider2D>());
        }
        else if (word[0] == "wait")
        {
            // With the invariant culture, the decimal separator is a dot. For example, wait 0.9
            // becomes 0.9/0.02, rounded to 45 frames.
            frames = (int)Math.Round(float.Parse(word[1], CultureInfo.InvariantCulture) / step);
        }
        for (int f = 0; f < frames; f++)
        {
            Engine.Frame(step);
        }
    }

    public static string Screen()
    {
        // GetInt gives 0 for a key that was never set.
        string s = "scene " + scene + " | Money " + PlayerPrefs.GetInt("Money") + " | score " + GameManager.ScorePrev;
        for (int n = 0; n < 3; n++)
        {
            GameObject go = GameObject.Find("button" + n);
            if (go != null)
            {
                SkinBTN btn = go.GetComponent<SkinBTN>();
                // okImg is checked first, then TextSet. So "in use" wins over "select", and the
                // price text shows only when neither is active.
                s += " | skin" + n + " " + (btn.okImg.activeSelf ? "in use" : btn.TextSet.activeSelf ? "select" : btn.TextCost2.text);
            }
        }
        if (scene == "Menu")
        {
            s += " | picture " + GameObject.Find("picture").GetComponent<Image>().sprite.name;
            s += " | label " + GameObject.Find("label").GetComponent<Text>().text;
        }
        else
        {
            s += " | bonus " + (GameObject.Find("bonus") != null ? "there" : "gone");
        }
        // The alpha is printed with two decimals, for example 0.5 as 0.50.
        return s + " | fade " + fade.color.a.ToString("0.00", CultureInfo.InvariantCulture);
    }
}
