// The start: does the Unity host's part. It starts the StoreServer stand-in, builds the scenes, runs the frame
// loop in real time and turns lines typed on standard input into input for the Unity stand-in.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Player
{
    public static class Program
    {
        /// <summary>
        /// Starts the store server, reads the flags and loads one scene. It then runs frames until
        /// the host asks to quit, with console lines arriving through a background thread.
        /// </summary>
        public static void Main(string[] args)
        {
            var server = new StoreServer.Server();
            var url = server.Start();
            // An address already in the environment wins; only an unset or empty variable gets the
            // new server's url.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("UNITY_STANDIN_SERVER")))
                Environment.SetEnvironmentVariable("UNITY_STANDIN_SERVER", url);
            var data = Path.Combine(Path.GetTempPath(), "Player");
            Host.Reset(Path.Combine(data, "PersistentData"), Path.Combine(data, "StreamingAssets"));
            var platform = Array.IndexOf(args, "--platform");
            // A --platform given last, with nothing after it, is ignored and platform stays empty.
            if (platform >= 0 && platform + 1 < args.Length) Scenes.platform = args[platform + 1];
            Scenes.debugTheLastGirl = Array.IndexOf(args, "--debug-the-last-girl") >= 0;
            Scenes.Register();
            // Both --scene and Render must appear somewhere among the arguments, not necessarily
            // side by side; then the server's windows bundle is written before the scene loads.
            var render = Array.IndexOf(args, "--scene") >= 0 && Array.IndexOf(args, "Render") >= 0;
            if (render) File.WriteAllBytes(Path.Combine(Application.streamingAssetsPath, "windows.ab"), server.Bundle("windows"));
            SceneManager.LoadScene(render ? "Render" : "Platform");

            var lines = new BlockingCollection<string>();
            // ReadLine blocks, so this thread fills the queue; end of input queues quit.
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null) lines.Add(line);
                lines.Add("quit");
            }) { IsBackground = true }.Start();

            // A command is taken once the previous one's time (wait, hold) has passed; then frames go on at 30 fps.
            var clock = Stopwatch.StartNew();
            // resumeAt is when the next command may be taken, nextFrame is when the next frame is
            // due, and atResume is the release waiting for resumeAt.
            double resumeAt = 0, nextFrame = 0;
            Action atResume = null;
            while (!Host.QuitRequested)
            {
                // The waiting release runs first, so a hold ends before the next command; at most
                // one command is taken per frame.
                if (clock.Elapsed.TotalSeconds >= resumeAt)
                {
                    atResume?.Invoke();
                    atResume = null;
                    try
                    {
                        if (lines.TryTake(out var line)) Command(line.Trim(), clock.Elapsed.TotalSeconds, ref resumeAt, ref atResume);
                    }
                    catch (FormatException e) { Console.WriteLine(e.Message); }
                }
                Host.Frame();
                // A fixed step makes up for slow frames: at 1/30 s, a second frame ending at 0.05
                // s sleeps about 0.017 s, up to 0.0667 s.
                nextFrame += Host.FrameTime;
                var sleep = nextFrame - clock.Elapsed.TotalSeconds;
                if (sleep > 0) Thread.Sleep(TimeSpan.FromSeconds(sleep));
            }
            server.Stop();
        }

        static void Command(string line, double now, ref double resumeAt, ref Action atResume)
        {
            var parts = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            var name = parts.Length > 0 ? parts[0] : "";
            var arg = parts.Length > 1 ? parts[1] : "";
            // rest is all the text after the name, so a click path may hold spaces, while type
            // splits off only its first word as the path.
            var rest = line.Substring(name.Length).Trim();
            var seconds = 0.0;
            switch (name)
            {
                case "": break;
                case "quit": Application.Quit(); break;
                case "show": Console.Write(Host.Show()); break;
                case "click":
                    if (!Host.Click(rest)) Console.WriteLine("nothing to click at " + rest);
                    break;
                case "type":
                    if (!Host.Type(arg, parts.Length > 2 ? parts[2] : "")) Console.WriteLine("no input field at " + arg);
                    break;
                case "wait":
                    resumeAt = now + double.Parse(arg, CultureInfo.InvariantCulture);
                    break;
                case "hold":
                case "key":
                    // key is a zero-second hold: its release is still queued and runs at the next
                    // loop's check, after one frame.
                    if (name == "hold") seconds = double.Parse(parts.Length > 2 ? parts[2] : "0", CultureInfo.InvariantCulture);
                    // Mouse plus a number, as in Mouse1, presses that mouse button; other names
                    // are matched to KeyCode ignoring case.
                    if (arg.StartsWith("Mouse", StringComparison.OrdinalIgnoreCase) && int.TryParse(arg.Substring(5), out var button))
                    {
                        Host.MouseDown(button);
                        atResume = () => Host.MouseUp(button);
                    }
                    else if (Enum.TryParse<KeyCode>(arg, true, out var key))
                    {
                        Host.KeyDown(key);
                        atResume = () => Host.KeyUp(key);
                    }
                    else Console.WriteLine("unknown key " + arg);
                    resumeAt = now + seconds;
                    break;
                default:
                    Console.WriteLine("commands: click PATH | type PATH TEXT | key NAME | hold NAME SECONDS | wait SECONDS | show | quit");
                    break;
            }
        }
    }
}
