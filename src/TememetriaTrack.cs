/*
 * Holds one track telemetry record: its car, track, times, mode, user data and three HLz laps,
 * with static lists and a current instance. Setting Tipz also derives TipRz, which has no public
 * setter. userid and userNick keep their text in stored form through STAT.EnterFixed and
 * STAT.DeEnterFixed. Both swallow any exception and fall back to an empty string.
 */
using System;
using System.Collections.Generic;

namespace EvroLia
{
    [Serializable]
    public class TememetriaTrack
    {
        public enum TmType
        {
            Unknown,
            Race,
            TimeAttack,
            Drift,
            Drag
        }

        public enum TmTypeR
        {
            Unknown,
            ByTime,
            ByPts
        }

        public static List<TememetriaTrack> МассивТелеметрийТрасс = new List<TememetriaTrack>();

        public static List<TememetriaTrack> МассивТелеметрийТрасс_1 = new List<TememetriaTrack>();

        public static List<TememetriaTrack> МассивТелеметрийТрасс_2 = new List<TememetriaTrack>();

        public static TememetriaTrack ТекущаяТелеметрия = new TememetriaTrack();

        public Машины Машина;

        public int Трасса = -1;

        public string Comment = "";

        /// <summary>
        /// BestTime and TotalTime start at 359999.999, the same initial time as
        /// Результат.ОбщееВремя1.
        /// </summary>
        public double BestTime = 359999.999;

        public double TotalTime = 359999.999;

        private TmType _tipz;

        private TmTypeR _tipRz;

        public bool БезРучника;

        public int Круг;

        public string Шuserid = "";

        public string ШuserNick = "";

        /// <summary>
        /// Not serialized, so a loaded record holds null here rather than an empty list; the three
        /// HLz laps below are serialized.
        /// </summary>
        [NonSerialized]
        public List<HLz> МассивТелеметрийКругов = new List<HLz>();

        public HLz ЛучшийКруг = new HLz();

        public HLz ТекущийКруг = new HLz();

        public HLz ПервыйКруг = new HLz();

        /// <summary>
        /// Race, TimeAttack and Drag map to ByTime, Drift maps to ByPts, and anything else maps to
        /// Unknown, including Unknown itself or an undefined cast value. Both backing fields are
        /// serialized, so a load restores them as saved without running this setter.
        /// </summary>
        public TmType Tipz
        {
            get
            {
                return _tipz;
            }
            set
            {
                _tipz = value;
                switch (value)
                {
                    case TmType.Race:
                    case TmType.TimeAttack:
                    case TmType.Drag:
                        TipRz = TmTypeR.ByTime;
                        break;
                    case TmType.Drift:
                        TipRz = TmTypeR.ByPts;
                        break;
                    default:
                        TipRz = TmTypeR.Unknown;
                        break;
                }
            }
        }

        public TmTypeR TipRz
        {
            get
            {
                return _tipRz;
            }
            private set
            {
                _tipRz = value;
            }
        }

        /// <summary>
        /// Unlike Машины, any exception is caught here, whether from the delegate or from a null
        /// value's Length in the setter. The getter then returns an empty string, and the setter
        /// stores one. userNick behaves the same way.
        /// </summary>
        public string userid
        {
            get
            {
                try
                {
                    return STAT.DeEnterFixed(Шuserid);
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                try
                {
                    if (!value.Length.Equals(0))
                    {
                        Шuserid = STAT.EnterFixed(value);
                    }
                    else
                    {
                        Шuserid = "";
                    }
                }
                catch
                {
                    Шuserid = "";
                }
                value = "";
            }
        }

        public string userNick
        {
            get
            {
                try
                {
                    return STAT.DeEnterFixed(ШuserNick);
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                try
                {
                    if (!value.Length.Equals(0))
                    {
                        ШuserNick = STAT.EnterFixed(value);
                    }
                    else
                    {
                        ШuserNick = "";
                    }
                }
                catch
                {
                    ШuserNick = "";
                }
                value = "";
            }
        }

        /// <summary>
        /// Shallow copy: Машина, the lap list and the three HLz objects stay shared with the
        /// original.
        /// </summary>
        public TememetriaTrack Clone
        {
            get
            {
                return (TememetriaTrack)MemberwiseClone();
            }
        }
    }
}
