// The player: the host's part of the game, what Unity's player does for it. Run it with a data folder (README):
// it starts the game there and runs its frames in real time until the game quits or the given seconds have
// passed. Lines on standard input are the player's input: "tap X Y" taps the screen at (X, Y) pixels from its
// bottom left, "click NAME" clicks the active button of that name (the stand-in's taps reach no UI), "quit" quits.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;

public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: Player <data folder> [seconds]");
            return 2;
        }
        float seconds = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 0f;
        Host.Start(Path.GetFullPath(args[0]));

        ConcurrentQueue<string> input = new ConcurrentQueue<string>();
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
                input.Enqueue(line);
        });
        reader.IsBackground = true;
        reader.Start();

        Stopwatch clock = Stopwatch.StartNew();
        while (!Application.quitRequested && (seconds <= 0f || Time.unscaledTime < seconds))
        {
            string line;
            while (input.TryDequeue(out line))
                Command(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            Host.Step();
            int ahead = (int)((Time.unscaledTime - clock.Elapsed.TotalSeconds) * 1000);
            if (ahead > 0)
                Thread.Sleep(ahead);
        }
        return 0;
    }

    static void Command(string[] words)
    {
        if (words.Length == 3 && words[0] == "tap")
            Input.Tap(new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), 0f));
        else if (words.Length == 2 && words[0] == "click")
            Click(words[1]);
        else if (words.Length == 1 && words[0] == "quit")
            Application.Quit();
        else if (words.Length > 0)
            Console.Error.WriteLine("unknown input: " + string.Join(" ", words));
    }

    static void Click(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null || !ExecuteEvents.Execute(go, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler))
            Console.Error.WriteLine("nothing to click: " + name);
    }
}
