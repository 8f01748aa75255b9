/*
 * Drives the game from the console. A background thread queues lines from standard input while the
 * main loop runs a frame about every 33 ms with the real elapsed time. After each handled line,
 * frames keep running for a settle period before the screen is printed, and only then is the next
 * line taken. The loop ends once input is closed and the last pending print is done.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using UnityEngine;

/// <summary>
/// Plays Unity's part: builds the scene, runs frames in real time and delivers the input events read from standard input.
/// </summary>
static class Program
{
    const string Usage = "commands: next | prev | drag DY | buy | wait S";
    const float SettleSeconds = 0.25f;

    static void Main()
    {
        Scene scene = Scene.Build();
        // Filled by the reader thread and drained by the frame loop, so a blocking
        // Console.ReadLine never stalls frames.
        BlockingCollection<string> input = new BlockingCollection<string>();
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
                input.Add(line);
            // Marks the queue finished at end of input, which lets the frame loop leave once the
            // queue is empty.
            input.CompleteAdding();
        }) { IsBackground = true }.Start();

        Stopwatch clock = Stopwatch.StartNew();
        // printAt is the clock time of the next printout, or -1 when none is pending; the first
        // one comes after the opening frames.
        double last = 0, printAt = SettleSeconds;
        while (true)
        {
            Thread.Sleep(1000 / 30);
            double now = clock.Elapsed.TotalSeconds;
            EngineLoop.RunFrame((float)(now - last));
            last = now;
            // While a printout is pending no input is read, so frames keep running on the last
            // command alone.
            if (printAt > now)
                continue;
            if (printAt >= 0)
            {
                Print(scene);
                printAt = -1;
            }
            string line;
            if (input.TryTake(out line))
            {
                Console.WriteLine("> " + line);
                float seconds = Handle(scene, line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
                // A wrong line prints only the usage; otherwise, e.g. "wait 2" read at 10 s, the
                // print is due at 12 s.
                printAt = seconds < 0 ? -1 : now + seconds;
            }
            else if (input.IsCompleted)
                break;
        }
    }

    /// <summary>Delivers one input event; returns the seconds of frames to run before the screen is printed, or -1 for a wrong line.</summary>
    static float Handle(Scene scene, string[] words)
    {
        float number = 0;
        bool plain = words.Length == 1;
        // Invariant culture makes "-1.5" parse the same under any locale.
        bool withNumber = words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        string command = words.Length == 0 ? "" : words[0];
        if (command == "next" && plain)
            UIMapManager.instance.ShowNext();
        else if (command == "prev" && plain)
            UIMapManager.instance.ShowPre();
        else if (command == "buy" && plain)
            scene.physical.OnClickBuyPhysicalButton();
        else if (command == "drag" && withNumber)
            scene.scroller.OnDrag(new Vector2(0, number));
        else if (command == "wait" && withNumber && number >= 0)
            return number;
        else
        {
            Console.WriteLine(Usage);
            return -1;
        }
        return SettleSeconds;
    }

    static void Print(Scene scene)
    {
        // Symbol 0 is bound to the shown map's first level, so its number picks the map: 9 gives
        // Snowfield, the last map whose fromLevel is not above 9.
        int firstLevel = int.Parse(scene.symbols[0].num.text);
        Console.WriteLine("map: " + UIMapManager.instance.maps.FindLast(m => m.fromLevel <= firstLevel).Name);
        foreach (LevelSymbolItem symbol in scene.symbols)
        {
            if (!symbol.gameObject.activeSelf)
                continue;
            int lit = 0;
            foreach (SpriteRenderer star in symbol.stars)
                if (star.gameObject.activeSelf && star.sprite == symbol.lightSprite)
                    lit++;
            Console.WriteLine("  level " + symbol.num.text + ": " + lit + " stars, " + (symbol.body.material == symbol.lightBody ? "open" : "closed")
                + (symbol.guidParticle.activeSelf ? ", guide" : ""));
        }
        Console.WriteLine("map y: " + scene.scroller.transform.localPosition.y);
        Console.WriteLine("stamina: " + scene.physical.physicalPoint.text + " " + scene.physical.remainTime.text);
        Console.WriteLine("buy panel: " + (scene.buyPanel.activeSelf ? "open" : "closed"));
    }
}
