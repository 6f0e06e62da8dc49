using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

// The host's part of the start: creates the boot object with PO.Main on the stand-in engine, as the
// engine does when it loads the first scene, then runs the frame loop until the game quits.
// Usage: player [frames]   (no count: runs until Application.Quit)
static class Program
{
    static int Main(string[] args)
    {
        int frames = args.Length > 0 ? int.Parse(args[0]) : -1;
        var boot = new GameObject("Main");
        boot.AddComponent<PO.Main>();
        var clock = Stopwatch.StartNew();
        double last = 0;
        for (int i = 0; (frames < 0 || i < frames) && !EngineLoop.QuitRequested; i++)
        {
            double now = clock.Elapsed.TotalSeconds;
            EngineLoop.Step((float)(now - last));
            last = now;
            Thread.Sleep(16);
        }
        return 0;
    }
}
