/*
 * Round-trips model objects through Caller's in-memory BinaryFormatter and checks what saving
 * keeps, rounds or drops. ParMaz's camera fields depend on the static bSaveCamera, which Caller's
 * constructor sets true again for each test. OldPose writes a stream that loads as a ParMaz, so
 * ParMaz's reading of older entry names can be checked.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using Xunit;

namespace EvroLia.Tests
{
    public class SavingTests : Caller
    {
        /// <summary>
        /// Writes a pose in an older layout: the given entries, valued 3.5, 4.5, 5.5 and so on,
        /// loaded back as a ParMaz.
        /// </summary>
        [Serializable]
        private class OldPose : ISerializable
        {
            private readonly string[] names;

            public OldPose(params string[] names)
            {
                this.names = names;
            }

            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                // SetType records the object as a ParMaz, so Deserialize builds a ParMaz from
                // these entries instead of an OldPose.
                info.SetType(typeof(ParMaz));
                for (int i = 0; i < names.Length; i++)
                {
                    info.AddValue(names[i], 3.5f + i);
                }
            }
        }

        [Fact]
        public void ResultWithTelemetryRoundsSamplesOnSaveAndComesBack()
        {
            var sample = new MTz { Sz = 12.3456f, Tiz = 61.234567 };
            var run = new TememetriaTrack { Tipz = TememetriaTrack.TmType.Drift, userNick = "Nick" };
            run.ЛучшийКруг.MMTz.Add(sample);
            var result = new Результат { Машина = new Машины { Имя = "Lada", FName = "Full" }, Трасса = 3, НомерТрассы = 12, tememetriaTrack = run };
            result.ВременаПроеханныхКруговz.Add(new Результат.LapResult { fВремяКруга = "61.2" });

            Результат loaded = SaveAndLoad(result);

            // Saving rounds the original sample as well as the copy: Sz 12.3456 to two decimals
            // gives 12.35, and Tiz 61.234567 to four gives 61.2346.
            Assert.Equal(12.35f, sample.Sz);
            Assert.Equal(61.2346, sample.Tiz);
            MTz loadedSample = loaded.tememetriaTrack.ЛучшийКруг.MMTz[0];
            Assert.Equal(12.35f, loadedSample.Sz);
            Assert.Equal(61.2346, loadedSample.Tiz);
            Assert.Equal(3, loaded.Трасса);
            Assert.Equal(12, loaded.НомерТрассы);
            Assert.Equal("61.2", loaded.ВременаПроеханныхКруговz[0].fВремяКруга);
            Assert.Equal("Lada", loaded.Машина.Имя);
            // FName is not kept and reads "" after loading, while Имя comes back.
            Assert.Equal("", loaded.Машина.FName);
            Assert.Equal("Nick", loaded.tememetriaTrack.userNick);
            // TipRz is restored to match Drift, and МассивТелеметрийКругов, never set here, comes
            // back null.
            Assert.Equal(TememetriaTrack.TmTypeR.ByPts, loaded.tememetriaTrack.TipRz);
            Assert.Null(loaded.tememetriaTrack.МассивТелеметрийКругов);
        }

        [Fact]
        public void PoseKeepsTheCameraOnlyWhileSaveCameraIsSet()
        {
            // Each pose field rounds to its own precision: X_Center 1.234 to 1.23, Z_Center
            // 0.12345 to 0.1235, A_ro 45.67 to 45.7; the camera fields are written only while
            // bSaveCamera is true.
            var pose = new ParMaz { X_Center = 1.234f, Z_Center = 0.12345f, A_ro = 45.67f, X_CameraLocation = 7.5f, Z_CameraLoockPoint = 2.5f };
            ParMaz withCamera = SaveAndLoad(pose);
            // Cleared for this test only; the next test's Caller constructor sets it true again.
            ParMaz.bSaveCamera = false;
            ParMaz withoutCamera = SaveAndLoad(pose);

            Assert.Equal(new[] { 1.23f, 0.1235f, 45.7f, 7.5f, 2.5f }, new[] { withCamera.X_Center, withCamera.Z_Center, withCamera.A_ro, withCamera.X_CameraLocation, withCamera.Z_CameraLoockPoint });
            Assert.Equal(new[] { 1.23f, 0.1235f, 45.7f, 0f, 0f }, new[] { withoutCamera.X_Center, withoutCamera.Z_Center, withoutCamera.A_ro, withoutCamera.X_CameraLocation, withoutCamera.Z_CameraLoockPoint });
        }

        [Fact]
        public void PoseReadsTheOldTwoAndSixEntryLayouts()
        {
            // The two-entry layout fills X_Center and Y_Center with 3.5 and 4.5.
            var oldest = (ParMaz)SaveAndLoad<object>(new OldPose("X_Pra_ZAD_Nis", "Y_Pra_ZAD_Nis"));
            Assert.Equal(new[] { 3.5f, 4.5f }, new[] { oldest.X_Center, oldest.Y_Center });

            // The six-entry layout uses underscored names and fills the six pose fields in order,
            // 3.5 up to 8.5.
            var six = (ParMaz)SaveAndLoad<object>(new OldPose("_X_Center", "_Y_Center", "_Z_Center", "_A_zx", "_A_zy", "_A_ro"));
            Assert.Equal(new[] { 3.5f, 4.5f, 5.5f, 6.5f, 7.5f, 8.5f }, new[] { six.X_Center, six.Y_Center, six.Z_Center, six.A_zx, six.A_zy, six.A_ro });
        }

        [Fact]
        public void TrackTranslationLogAndArchiveComeBack()
        {
            var line = new LinCoz();
            line.DoToz(1f, 2f, 3f, 25);
            var track = new FullTrackz { Nomz = 4, TiLi = 9.5f, CanSec = true, M3D = true, Mark = true, Grass = true };
            track.MasKoz.Add(line);
            FullTrackz loadedTrack = SaveAndLoad(track);
            Assert.Equal(4, loadedTrack.Nomz);
            Assert.Equal(25f, loadedTrack.MasKoz[0].MaToz[0].LapPercent);
            // Nomz and the point's LapPercent are kept; TiLi and the four flags are not, coming
            // back as 0 and false.
            Assert.Equal(0f, loadedTrack.TiLi);
            Assert.False(loadedTrack.CanSec || loadedTrack.M3D || loadedTrack.Mark || loadedTrack.Grass);

            // The Bitmap survives saving and keeps its 2 by 3 size.
            var translation = new Словарь.Перевод { Название = "ru", Картинка = new Bitmap(2, 3) };
            translation.sTrans.Add(new Словарь.Word { id = "start", Tr = "Старт" });
            Словарь.Перевод loadedTranslation = SaveAndLoad(translation);
            Assert.Equal("ru", loadedTranslation.Название);
            Assert.Equal("Старт", loadedTranslation.sTrans[0].Tr);
            Assert.Equal(new Size(2, 3), loadedTranslation.Картинка.Size);

            var log = new Событие();
            log.СписокОшибок.Add("error");
            Assert.Equal("error", SaveAndLoad(log).СписокОшибок[0]);
            // The error text and the archive bytes come back unchanged.
            Assert.Equal(new byte[] { 1, 2 }, SaveAndLoad(new ZzzArchive { z2 = new byte[] { 1, 2 } }).z2);
        }
    }
}
