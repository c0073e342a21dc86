/*
 * Holds one race result: its lap list, car, lap-time statistics, send flags and a telemetry
 * record, with static lists that group results. The track id and track number are ints on the
 * outside. They are kept as strings in ШТрасса and ШНомерТрассы, written through
 * STAT.EnterNonFixed and read back through STAT.DeEnterNonFixed, with the two static РандПароль
 * strings passed as the first two arguments. Lap values inside LapResult are also kept as strings.
 */
using System;
using System.Collections.Generic;

namespace EvroLia
{
    [Serializable]
    public class Результат
    {
        public enum Тип
        {
            Full,
            Best
        }

        public static string РандПароль08 = "12345678";

        public static string РандПароль24 = "123456789012345678901234";

        public static string РандПароль10 = "1234567890";

        public static List<Результат> СписокТекущихРезультатов = new List<Результат>();

        public static List<Результат> СписокРезультатов_0 = new List<Результат>();

        public static List<Результат> СписокРезультатов_1 = new List<Результат>();

        public static List<Результат> СписокРезультатов_2 = new List<Результат>();

        public static List<Результат> ПолныйСписокРезультатов = new List<Результат>();

        public int BestLapNumber;

        public int Контроллер;

        public int МилиКмч;

        public int PtsZ;

        /// <summary>
        /// Round trip: setting 7 stores EnterNonFixed(РандПароль24, РандПароль08, "7"), and the
        /// getter parses the DeEnterNonFixed result with Convert.ToInt32, which throws if non-null
        /// text is not an integer. A negative value stores an empty string instead of its digits.
        /// ШТрасса is public, so writing it directly bypasses this setter.
        /// </summary>
        public int Трасса
        {
            get
            {
                return Convert.ToInt32(STAT.DeEnterNonFixed(РандПароль24, РандПароль08, ШТрасса));
            }
            set
            {
                if (value >= 0)
                {
                    ШТрасса = STAT.EnterNonFixed(РандПароль24, РандПароль08, value.ToString());
                }
                else
                {
                    ШТрасса = "";
                }
                value = -1;
            }
        }

        /// <summary>
        /// Uses the same scheme as Трасса; the test value &gt; -1 admits the same range, zero and
        /// up.
        /// </summary>
        public int НомерТрассы
        {
            get
            {
                return Convert.ToInt32(STAT.DeEnterNonFixed(РандПароль24, РандПароль08, ШНомерТрассы));
            }
            set
            {
                if (value > -1)
                {
                    ШНомерТрассы = STAT.EnterNonFixed(РандПароль24, РандПароль08, value.ToString());
                }
                else
                {
                    ШНомерТрассы = "";
                }
                value = -1;
            }
        }

        public List<LapResult> ВременаПроеханныхКруговz = new List<LapResult>();

        public Машины Машина;

        public double МаксСкорость;

        public double ЛучшийКруг;

        public double СреднийКруг;

        public double ПроцСтабильности;

        public double ПроцЛучшийХудшийБыстр;

        public double ХудшийБыстрКруг;

        public double ХудшийКруг;

        public double Худший_Лучший;

        public double ХудшийБыстр_Лучший;

        public string ХЕШ = "";

        public DateTime ДатаИВремяМирек;

        public DateTime ДатаИВремяПолн;

        public bool МожноОтправлятьМиРек;

        public bool МожноОтправлятьПолн;

        public Тип типРезультата = Тип.Best;

        public TememetriaTrack tememetriaTrack = new TememetriaTrack();

        public string ШТрасса = "";

        public string ИмяТрассы = "";

        public string ШНомерТрассы = "";

        /// <summary>
        /// Starts at -1, as does КоличествоКругов; ОбщееВремя1 starts at 359999.999, the same
        /// initial time used by HLz.Tiz and TememetriaTrack.BestTime.
        /// </summary>
        public int НомерРезультатаВПолномСписке = -1;

        public int КоличествоКругов = -1;

        public double ОбщееВремя1 = 359999.999;

        public bool ОтправлятьМиРек = true;

        public bool ОтправлятьПолн = true;

        public bool Отправлять = true;

        /// <summary>
        /// Shallow copy: the lap list, Машина and tememetriaTrack stay shared with the original, so
        /// changing them through the copy changes the original too.
        /// </summary>
        public Результат Clone
        {
            get
            {
                return (Результат)MemberwiseClone();
            }
        }

        [Serializable]
        public class LapResult
        {
            /// <summary>
            /// Every lap value is held as text: the flags start as false.ToString() and the numbers
            /// as "0", so readers must parse them.
            /// </summary>
            public string bСрезаноНаПослПовороте = false.ToString();

            public string bСрезано = false.ToString();

            public string fПроцентСрезаКруга = "0";

            public string fВремяКруга = "0";

            public string fВремяСектора1 = "0";

            public string fВремяСектора2 = "0";

            public string fВремяСектора3 = "0";

            public LapResult Clone
            {
                get
                {
                    return (LapResult)MemberwiseClone();
                }
            }
        }
    }
}
