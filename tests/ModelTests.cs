/*
 * Checks how the model's properties pass values through STAT's transforms, how track lines store
 * points, how points sort and how a telemetry type sets its ranking. xUnit makes a new class
 * instance for each test, so the Caller constructor restores the reversal transforms even after a
 * test swaps one out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using TmType = EvroLia.TememetriaTrack.TmType;
using TmTypeR = EvroLia.TememetriaTrack.TmTypeR;

namespace EvroLia.Tests
{
    public class ModelTests : Caller
    {
        [Fact]
        public void CarNamesAreStoredThroughEnterFixedAndEmptyStaysEmpty()
        {
            var car = new Машины { Имя = "Lada", Идент = "21-07", FName = "Full", XeXe = "xe" };
            Машины.СписокМашин.Add(car);
            Assert.Equal(new[] { "Lada", "21-07", "Full", "xe" }, new[] { car.Имя, car.Идент, car.FName, car.XeXe });

            // With an identity DeEnterFixed the getters show the stored form, proving each setter
            // stored EnterFixed of its value: "Lada" is kept as "adaL".
            STAT.DeEnterFixed = text => text;
            Assert.Equal(new[] { "adaL", "70-12", "lluF", "ex" }, new[] { car.Имя, car.Идент, car.FName, car.XeXe });

            // A throwing EnterFixed proves that assigning "" skips the transform and stores "" as
            // it is.
            STAT.EnterFixed = text => throw new InvalidOperationException("EnterFixed called for \"\"");
            car.Имя = "";
            car.Идент = "";
            car.FName = "";
            car.XeXe = "";
            Assert.Equal(new[] { "", "", "", "" }, new[] { car.Имя, car.Идент, car.FName, car.XeXe });
            Assert.Contains(car, Машины.СписокМашин);
        }

        [Fact]
        public void ResultTrackIsStoredThroughEnterNonFixedAndNegativeClearsIt()
        {
            var keys = new List<string>();
            StrToStrDel2 keyed = (key24, key08, text) => { keys.Add(key24 + "|" + key08); return Reverse(text); };
            STAT.EnterNonFixed = keyed;
            STAT.DeEnterNonFixed = keyed;

            var result = new Результат { Трасса = 17, НомерТрассы = 0 };
            Assert.Equal("71", result.ШТрасса);
            Assert.Equal("0", result.ШНомерТрассы);
            Assert.Equal(17, result.Трасса);
            Assert.Equal(0, result.НомерТрассы);
            // Four calls: the two setters and the two typed getters, each with the class's fixed
            // key pair; the Ш properties return the stored string without a call.
            Assert.Equal(4, keys.Count);
            Assert.All(keys, key => Assert.Equal(Результат.РандПароль24 + "|" + Результат.РандПароль08, key));

            // A negative value stores "", which the Ш properties return and on which the typed
            // getters throw FormatException.
            result.Трасса = -1;
            result.НомерТрассы = -1;
            Assert.Equal("", result.ШТрасса);
            Assert.Equal("", result.ШНомерТрассы);
            Assert.Throws<FormatException>(() => result.Трасса);
            Assert.Throws<FormatException>(() => result.НомерТрассы);

            // Clone gives a new object, yet the result held no laps before, so the single lap it
            // now holds is the one added through the copy: both share one list.
            Результат copy = result.Clone;
            copy.ВременаПроеханныхКруговz.Add(new Результат.LapResult());
            Assert.NotSame(result, copy);
            Assert.Single(result.ВременаПроеханныхКруговz);
        }

        [Fact]
        public void TrackLinesNarrowDoublesToFloatAndKeepLapPercent()
        {
            var line = new LinCoz();
            // The double overload narrows to float, so 1.0000000001 is kept as 1.
            line.DoToz(1.0000000001, 2.5, -3.0);
            line.DoToz(4f, 5f, 6f, 40);
            var track = new FullTrackz();
            track.MasKoz.Add(line);
            FullTrackz.МассивТрасс.Add(track);

            Point3D first = line.MaToz[0], second = line.MaToz[1];
            Assert.Equal(new[] { 1.0, 2.5, -3.0 }, new[] { first.X, first.Y, first.Z });
            Assert.Equal(new[] { 4.0, 5.0, 6.0 }, new[] { second.X, second.Y, second.Z });
            Assert.Equal(40f, second.LapPercent);
            Assert.Contains(track, FullTrackz.МассивТрасс);
        }

        [Fact]
        public void PointsSortByLapPercentAlone()
        {
            // Sort orders by LapPercent alone, so (9, 9, 9) at 10 percent comes first whatever its
            // coordinates.
            var points = new List<Point3D> { new Point3D(0, 0, 0, 50f), new Point3D(9, 9, 9, 10f), new Point3D(5, 5, 5, 30f) };
            points.Sort();
            Assert.Equal(new[] { 10f, 30f, 50f }, points.Select(point => point.LapPercent));
        }

        [Theory]
        [InlineData(TmType.Race, TmTypeR.ByTime)]
        [InlineData(TmType.TimeAttack, TmTypeR.ByTime)]
        [InlineData(TmType.Drag, TmTypeR.ByTime)]
        [InlineData(TmType.Drift, TmTypeR.ByPts)]
        [InlineData(TmType.Unknown, TmTypeR.Unknown)]
        public void TelemetryTypeSetsItsRanking(TmType type, TmTypeR ranking)
        {
            // Starting from Drift, whose ranking is ByPts, shows that each new Tipz rewrites TipRz
            // instead of keeping ByPts.
            var run = new TememetriaTrack { Tipz = TmType.Drift };
            run.Tipz = type;
            Assert.Equal(ranking, run.TipRz);
        }

        [Fact]
        public void TelemetryUserFieldsGoThroughStatAndFailuresReadEmpty()
        {
            var run = new TememetriaTrack { userNick = "Nick", userid = null };
            Assert.Equal("kciN", run.ШuserNick);
            Assert.Equal("Nick", run.userNick);
            Assert.Equal("", run.Шuserid);

            // A throwing DeEnterFixed makes the getter return "" instead of failing.
            STAT.DeEnterFixed = text => throw new FormatException();
            Assert.Equal("", run.userNick);
        }
    }
}
