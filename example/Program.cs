/*
 * Builds one car, a three-point track line and a three-sample best lap, puts them into a result,
 * writes the result and then the track to results.bin with one BinaryFormatter, and reads both
 * back from whatever file the user picks in OpenFD. STAT's four transforms are assigned before any
 * model object is filled, because the model's text and number setters pass through them. The two
 * Deserialize calls must follow the order of the two Serialize calls, result first, or the casts
 * fail.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

namespace EvroLia.Example
{
    /// <summary>
    /// A caller of the library: assigns STAT's transforms, fills a result and a track, saves them
    /// to results.bin, picks that file in the Open dialog and prints what was loaded. Its transform is
    /// a plain reversal of the text, not a cipher, that reads a missing (null) text as "".
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Reversal is its own inverse, so one method serves for storing and for reading: "L07" is
        /// kept as "70L" and reads back as "L07".
        /// </summary>
        private static string Reverse(string text)
        {
            return text == null ? "" : new string(text.Reverse().ToArray());
        }

        [STAThread]
        private static void Main()
        {
            STAT.EnterFixed = Reverse;
            STAT.DeEnterFixed = Reverse;
            STAT.EnterNonFixed = (key24, key08, text) => Reverse(text);
            STAT.DeEnterNonFixed = (key24, key08, text) => Reverse(text);

            var car = new Машины { Имя = "Lada 2107", Идент = "L07", FName = "Lada 2107 Sport" };
            Машины.СписокМашин.Add(car);

            var line = new LinCoz();
            // The fourth argument becomes the point's LapPercent, so this line holds points at 0,
            // 50 and 100 percent of the lap.
            line.DoToz(0f, 0f, 0f, 0);
            line.DoToz(120.5f, 0f, 3.25f, 50);
            line.DoToz(240f, 10f, 0f, 100);
            var track = new FullTrackz { Nomz = 3, imaz = "Ring" };
            track.MasKoz.Add(line);
            FullTrackz.МассивТрасс.Add(track);

            var run = new TememetriaTrack { Машина = car, Трасса = 3, Tipz = TememetriaTrack.TmType.TimeAttack, userNick = "driver" };
            for (int i = 1; i <= 3; i++)
            {
                // Saving rounds Sz to two decimals and Tiz to four, in this object as well: for i
                // = 1, 20.123456 becomes 20.1235 and 110.4567 becomes 110.46.
                var sample = new MTz { Tiz = i * 20.123456, Sz = 100f + i * 10.4567f };
                sample.Parz.X_Center = i * 80.456f;
                run.ЛучшийКруг.MMTz.Add(sample);
            }
            var result = new Результат { Машина = car, Трасса = 3, НомерТрассы = 1, tememetriaTrack = run };
            result.ВременаПроеханныхКруговz.Add(new Результат.LapResult { fВремяКруга = "60.37" });

            var formatter = new BinaryFormatter();
            using (var stream = File.Create("results.bin"))
            {
                formatter.Serialize(stream, result);
                formatter.Serialize(stream, track);
            }

            OpenFD.Refresh();
            OpenFD.Filter = "Results (*.bin)|*.bin";
            OpenFD.InitialDirectory = Directory.GetCurrentDirectory();
            // ShowDialog returns false when the dialog is closed without a choice, and FileName is
            // then empty, so nothing is opened.
            if (!OpenFD.ShowDialog())
            {
                Console.WriteLine("Cancelled: nothing was opened.");
                return;
            }
            using (var stream = File.OpenRead(OpenFD.FileName))
            {
                var loaded = (Результат)formatter.Deserialize(stream);
                var loadedTrack = (FullTrackz)formatter.Deserialize(stream);
                Console.WriteLine("Car: " + loaded.Машина.Имя);
                Console.WriteLine("Track: " + loaded.Трасса + ", number " + loaded.НомерТрассы);
                // TipRz follows Tipz, so TimeAttack prints ByTime.
                Console.WriteLine("Telemetry: " + loaded.tememetriaTrack.Tipz + ", ranked " + loaded.tememetriaTrack.TipRz);
                foreach (MTz sample in loaded.tememetriaTrack.ЛучшийКруг.MMTz)
                {
                    Console.WriteLine("  time " + sample.Tiz + " s, speed " + sample.Sz);
                }
                Console.WriteLine("Track points: " + loadedTrack.MasKoz.Sum(lin => lin.MaToz.Count));
            }
        }
    }
}
