// The start: does the host's part and no more. It starts the stand-in device on the data folder, starts the
// app as the launcher does (through the link if one is given), then reads typed lines from standard input,
// each one thing the user, the page or the phone does (README.md "Start the app"), and stops once the input has
// ended and the device is idle.
//   dotnet run --project example -- [--data DIR] [link]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Stubs;

namespace Example
{
    static class Program
    {
        static int Main(string[] args)
        {
            string dataDir = null, link = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--data" && i + 1 < args.Length)
                    dataDir = args[++i];
                else
                    link = args[i];
            }
            Device.Start(dataDir, link);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length == 0)
                    continue;
                Run(line.Trim());
                Device.WaitIdle();
            }
            // Work the app hands to threads of its own (a scan result, a location) may post to the UI
            // thread a little later: give it a second before the device counts as idle.
            Device.Wait(1);
            Device.Stop();
            return 0;
        }

        /// <summary>One typed line; an unknown or malformed one prints an error line.</summary>
        static void Run(string line)
        {
            var words = Words(line);
            string command = words[0];
            string rest = line.Substring(line.IndexOf(command, StringComparison.Ordinal) + command.Length).Trim();
            switch (command)
            {
                case "open" when words.Count == 2:
                    Device.Open(words[1]);
                    return;
                case "error" when rest.Length > 0:
                    Device.Error(rest);
                    return;
                case "js" when words.Count >= 2:
                    Device.Js(words[1], words.Skip(2).ToArray());
                    return;
                case "answer" when words.Count >= 3:
                    Device.Answer(words[1], rest.Substring(rest.IndexOf(words[1], StringComparison.Ordinal) + words[1].Length).Trim());
                    return;
                case "cookie" when words.Count == 3:
                    Device.Cookie(words[1], words[2]);
                    return;
                case "download" when words.Count == 2 || words.Count == 3:
                    Device.Download(words[1], words.Count == 3 ? words[2] : null);
                    return;
                case "console" when rest.Length > 0:
                    Device.Console(rest);
                    return;
                case "choose" when words.Count == 1:
                    Device.Choose();
                    return;
                case "fullscreen" when words.Count == 1:
                    Device.FullScreen();
                    return;
                case "exitfullscreen" when words.Count == 1:
                    Device.ExitFullScreen();
                    return;
                case "tap" when words.Count == 3 && words[1] == "dialog":
                    Device.TapDialog(words[2]);
                    return;
                case "tap" when words.Count == 2:
                    Device.Tap(words[1]);
                    return;
                case "back" when words.Count == 1:
                    Device.Back();
                    return;
                case "allow" when words.Count == 1:
                    Device.Allow();
                    return;
                case "deny" when words.Count == 1:
                    Device.Deny();
                    return;
                case "result" when words.Count <= 3 && words.Count >= 2 && words[1] == "ok":
                    Device.ResultOk(words.Count == 3 ? words[2] : null);
                    return;
                case "result" when words.Count == 2 && words[1] == "cancel":
                    Device.ResultCancel();
                    return;
                case "scan" when words.Count == 2:
                    Device.Scan(words[1]);
                    return;
                case "network" when words.Count == 2 && (words[1] == "on" || words[1] == "off"):
                    Device.SetNetwork(words[1] == "on");
                    return;
                case "location" when words.Count == 3 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double lat)
                    && double.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out double lon):
                    Device.SetLocation(lat, lon);
                    return;
                case "wait" when words.Count == 2 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds) && seconds >= 0:
                    Device.Wait(seconds);
                    return;
            }
            Device.Event("error", "unknown command: " + line);
        }

        /// <summary>The line's words, split at spaces; "double quotes" keep spaces in a word.</summary>
        static List<string> Words(string line)
        {
            var words = new List<string>();
            var word = new StringBuilder();
            bool quoted = false, inWord = false;
            foreach (char c in line)
            {
                if (c == '"')
                {
                    quoted = !quoted;
                    inWord = true;
                }
                else if (char.IsWhiteSpace(c) && !quoted)
                {
                    if (inWord)
                        words.Add(word.ToString());
                    word.Clear();
                    inWord = false;
                }
                else
                {
                    word.Append(c);
                    inWord = true;
                }
            }
            if (inWord)
                words.Add(word.ToString());
            return words;
        }
    }
}
