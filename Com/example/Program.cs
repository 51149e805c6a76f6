// The binding library's example: parses a payload in a data format through the binding (Parser, ParserResult,
// Field) and prints its fields, then prints the system figures (SbSystemUtils) for a folder.
//
//   dotnet run --project Com/example -- FORMAT PAYLOAD [FOLDER]
//
// FORMAT is gs1ai, hibc or dlid. In PAYLOAD, <GS>, <RS>, <LF>, <CR> and \xHH stand for those control
// characters (GS1's group separator 0x1D, the driver licence's separators), which a shell can't pass easily.
// PAYLOAD "-" reads the payload's bytes from standard input (parsed as raw data). FOLDER defaults to the
// current directory. A payload the parser rejects exits with code 1, wrong arguments with code 2.
using System;
using System.IO;
using System.Text.RegularExpressions;
using Com.Evsanix.Parser;
using Evsanix.BaseSys;
using EvsanixBarcodePicker.Android.Recognition;

namespace ComExample
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2 || args.Length > 3) {
                Console.Error.WriteLine("usage: ComExample gs1ai|hibc|dlid PAYLOAD [FOLDER]   (PAYLOAD - reads raw bytes from stdin)");
                return 2;
            }
            int format;
            switch (args[0].ToLowerInvariant()) {
            case "gs1ai": format = DataFormat.Gs1ai; break;
            case "hibc": format = DataFormat.Hibc; break;
            case "dlid": format = DataFormat.Dlid; break;
            default:
                Console.Error.WriteLine("unknown data format '" + args[0] + "': use gs1ai, hibc or dlid");
                return 2;
            }
            var folder = args.Length > 2 ? args[2] : Directory.GetCurrentDirectory();
            var context = Android.App.Application.Context ?? new Android.App.Application();

            var parser = new Parser(new RecognitionContext(context), format);
            ParserResult result;
            try {
                if (args[1] == "-") {
                    var input = new MemoryStream();
                    Console.OpenStandardInput().CopyTo(input);
                    result = parser.ParseRawData(input.ToArray());
                } else {
                    result = parser.ParseString(Unescape(args[1]));
                }
            } catch (Java.Lang.Throwable e) {
                Console.Error.WriteLine("rejected: " + e.Message);
                return 1;
            }

            var fields = result.Fields;
            Console.WriteLine("{0}: {1} fields", args[0].ToLowerInvariant(), fields.Length);
            Console.WriteLine("{0,-20} {1,-24} {2}", "name", "raw string", "parsed");
            foreach (var field in fields)
                Console.WriteLine("{0,-20} {1,-24} {2}", field.Name, Escape(field.RawString), field.Parsed);

            var file = new Java.IO.File(folder);
            Console.WriteLine();
            Console.WriteLine("system figures for {0}", Path.GetFullPath(folder));
            Console.WriteLine("available space: {0} bytes = {1} KB = {2} MB = {3} GB",
                SbSystemUtils.GetAvailableSpaceInBytes(file), SbSystemUtils.GetAvailableSpaceInKB(file),
                SbSystemUtils.GetAvailableSpaceInMB(file), SbSystemUtils.GetAvailableSpaceInGB(file));
            var orientation = SbSystemUtils.GetDeviceDefaultOrientation(context);
            Console.WriteLine("default orientation: {0} ({1})", orientation == 2 ? "landscape" : "portrait", orientation);
            var rotation = SbSystemUtils.GetDisplayRotation(context);
            Console.WriteLine("display rotation: {0} ({1} degrees)", rotation, rotation * 90);
            var size = SbSystemUtils.GetDisplaySize(context);
            Console.WriteLine("display size: {0} x {1} px, landscape: {2}", size.X, size.Y, SbSystemUtils.IsDisplayLandscape(context));
            Console.WriteLine("48 dp = {0} px", SbSystemUtils.PxFromDp(context, 48));
            return 0;
        }

        static string Unescape(string payload)
        {
            payload = payload.Replace("<GS>", "\x1d").Replace("<RS>", "\x1e").Replace("<LF>", "\n").Replace("<CR>", "\r");
            return Regex.Replace(payload, @"\\x([0-9A-Fa-f]{2})", m => ((char) Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
        }

        static string Escape(string text)
        {
            return Regex.Replace(text ?? "", @"[\x00-\x1f]", m => "\\x" + ((int) m.Value[0]).ToString("x2"));
        }
    }
}
