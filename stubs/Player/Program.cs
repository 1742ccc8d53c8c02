// The engine player's part: loads the scenes named on the command line through the engine stand-in, runs their frames
// and prints the game's Debug log and each scene load. Usage:
//   Player [--data FOLDER] [--key FRAME:KEY]... [SCENE FRAMES]...
// SCENE is a GameScenes name (first scene SplashScreen by default), FRAMES the frames to run it for (60 frames a second),
// --key presses a KeyCode name for one frame at the given frame of the run, --data is Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.StandIn;

namespace PlayerHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The game appends its save file names to this path without a separator.
            var data = Path.Combine(Path.GetTempPath(), "space-shooter-save") + Path.DirectorySeparatorChar;
            var presses = new Dictionary<int, List<string>>();
            var scenes = new List<KeyValuePair<string, int>>();

            for (var i = 0; i < args.Length; i++)
            {
                if (args[i] == "--data" && i + 1 < args.Length)
                {
                    data = args[++i];
                }
                else if (args[i] == "--key" && i + 1 < args.Length)
                {
                    var parts = args[++i].Split(':');
                    int at;
                    if (parts.Length != 2 || !int.TryParse(parts[0], out at))
                    {
                        return Usage("--key takes FRAME:KEY, not " + args[i]);
                    }
                    if (!presses.ContainsKey(at))
                    {
                        presses[at] = new List<string>();
                    }
                    presses[at].Add(parts[1]);
                }
                else
                {
                    int frames;
                    if (i + 1 >= args.Length || !int.TryParse(args[i + 1], out frames))
                    {
                        return Usage("a scene name is followed by its number of frames: " + args[i]);
                    }
                    scenes.Add(new KeyValuePair<string, int>(args[i], frames));
                    i++;
                }
            }
            if (scenes.Count == 0)
            {
                scenes.Add(new KeyValuePair<string, int>("SplashScreen", 120));
            }

            GameHost.Prepare(data);
            Console.WriteLine("[player] save folder: " + data);

            var frame = 0;
            var loaded = string.Empty;
            foreach (var scene in scenes)
            {
                Console.WriteLine("[player] loading scene " + scene.Key);
                StandInScenes.Load(scene.Key);
                for (var f = 0; f < scene.Value && !Engine.QuitRequested; f++, frame++)
                {
                    List<string> keys;
                    presses.TryGetValue(frame, out keys);
                    foreach (var key in keys ?? Enumerable.Empty<string>())
                    {
                        if (!StandInInput.Hold(key))
                        {
                            Console.WriteLine("[player] unknown key " + key);
                        }
                    }
                    Engine.Step();
                    StandInInput.ReleaseAll();

                    var now = string.Join(", ", StandInScenes.LoadedScenes);
                    if (now != loaded)
                    {
                        Console.WriteLine("[player] scenes loaded: " + now);
                        loaded = now;
                    }
                }
            }

            Engine.Quit();
            Console.WriteLine("[player] ran " + frame + " frames");
            return 0;
        }

        private static int Usage(string problem)
        {
            Console.Error.WriteLine(problem);
            Console.Error.WriteLine("usage: Player [--data FOLDER] [--key FRAME:KEY]... [SCENE FRAMES]...");
            return 2;
        }
    }
}
