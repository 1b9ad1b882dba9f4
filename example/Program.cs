// Runs one job of the WAV control, here the stand-in in stubs/, and prints its events and result.
namespace IxveZo.Example
{
    using System;
    using IxveZo.Stubs;

    internal static class Program
    {
        private static int Main(string[] args)
        {
            // The object is held as the MelnoliaWavX interface, as a COM caller holds it. The
            // event subscriptions below go through the stub's Provider to its connection point.
            MelnoliaWavX wav = new MelnoliaWavXControl();
            Console.WriteLine(wav.GetCopyRight());
            // Handlers are added before any job, so the job's start and end events print around
            // its result.
            wav.OnUnion += () => Console.WriteLine("OnUnion");
            wav.OnEndUnion += () => Console.WriteLine("OnEndUnion");
            wav.OnFix += () => Console.WriteLine("OnFix");
            wav.OnEndFix += () => Console.WriteLine("OnEndFix");
            wav.OnFormat += () => Console.WriteLine("OnFormat");
            wav.OnEndFormat += () => Console.WriteLine("OnEndFormat");
            string text;
            string progress;
            if (args.Length >= 3 && args[0] == "union")
            {
                // The list lives on the control between jobs, so it is emptied first. A file
                // failing the RIFF/WAVE header check is left out, and the union goes on with the
                // rest; if all are left out, UnionWav returns its empty-list message.
                wav.ClearFileList();
                for (int i = 2; i < args.Length; i++)
                {
                    if (!wav.AddFileToList(args[i]))
                    {
                        Console.WriteLine("Left out, missing or not a WAV file: " + args[i]);
                    }
                }
                text = wav.UnionWav(args[1], false);
                // GetCurrentFile counts the inputs fully copied, so after a failure it shows how
                // far the union got.
                progress = "files " + wav.GetCurrentFile() + " of " + wav.GetWavFileCount();
            }
            else if (args.Length == 3 && args[0] == "fix")
            {
                text = wav.FixWav(args[1], args[2], false);
                progress = "position " + wav.GetFixPosition();
            }
            else if (args.Length == 6 && args[0] == "format" && int.TryParse(args[3], out int channels) && int.TryParse(args[4], out int rate) && int.TryParse(args[5], out int bits))
            {
                // The three numbers only have to parse as int here; FormatWav checks their ranges
                // and returns an Out of range message.
                text = wav.FormatWav(args[1], args[2], false, channels, rate, bits);
                progress = "position " + wav.GetFormatPosition();
            }
            else
            {
                Console.WriteLine("usage: union OUT.wav IN1.wav IN2.wav ... | fix IN.wav OUT.wav | format IN.wav OUT.wav CHANNELS RATE BITS");
                return 2;
            }
            Console.WriteLine(text);
            Console.WriteLine(progress);
            // The exit code is 0 only for the exact text OK, 1 for any other job message and 2 for
            // bad usage.
            return text == "OK" ? 0 : 1;
        }
    }
}
