/*
 * Holds one lap's telemetry: the iHelp and iWheel integer settings, a car reference, a bounding
 * box, two lists of MTz samples and timing values. Most settings are public fields; the rest sit
 * in private fields behind pass-through properties that add no checks. The class is
 * formatter-serializable, so every field is written, the private ones included.
 */
using System;
using System.Collections.Generic;

namespace EvroLia
{
    [Serializable]
    public class HLz
    {
        /// <summary>
        /// Formatter serialization stores fields by name, so renaming these private fields, for
        /// example iCarUpgLvl1, stops streams written before the rename from loading them.
        /// </summary>
        private bool _NoCutNoWallRideRules;

        public int Коробка;

        private int iCarUpgLvl1;

        public int iHandlingModel;

        private int iHelpHandling1;

        private int iHelpBraking1;

        private int iHelpStabil1;

        private int iHelpABS1;

        private int iHelpTrackControl1;

        private int iHelpTraektory1;

        private int iHelpAutoClutch1;

        public int iWheelDeathSpace;

        public int iWheelAngle;

        public int iWheelAngleDrift;

        public int iDamages;

        public int iWheelSensiv;

        public int iWheelSensivOnSpeed;

        public int iWheelSensivOnSpeedDrift;

        public bool КругОкончен;

        public string Comment = "";

        public string AddInfo = "";

        public Машины Caz;

        public double MaSz;

        public double MaOz;

        public int MaPz;

        public int LNz;

        public double MaxX;

        public double MaxY;

        public double MaxZ;

        public double MinX;

        public double MinY;

        public double MinZ;

        /// <summary>
        /// These are two separate sample lists; this class never copies between MMTz and MMTz0.
        /// </summary>
        public List<MTz> MMTz = new List<MTz>();

        public List<MTz> MMTz0 = new List<MTz>();

        public double StPLz;

        public double TiStaLz;

        /// <summary>
        /// Starts at 359999.999, the same initial value as Результат.ОбщееВремя1 and
        /// TememetriaTrack.BestTime and TotalTime.
        /// </summary>
        public double Tiz = 359999.999;

        /// <summary>
        /// A plain pass-through that reads and writes the private field with no check, as do the
        /// other properties below.
        /// </summary>
        public bool NoCutNoWallRideRules
        {
            get
            {
                return _NoCutNoWallRideRules;
            }
            set
            {
                _NoCutNoWallRideRules = value;
            }
        }

        public int iCarUpgLvl
        {
            get
            {
                return iCarUpgLvl1;
            }
            set
            {
                iCarUpgLvl1 = value;
            }
        }

        public int iHelpHandling
        {
            get
            {
                return iHelpHandling1;
            }
            set
            {
                iHelpHandling1 = value;
            }
        }

        public int iHelpBraking
        {
            get
            {
                return iHelpBraking1;
            }
            set
            {
                iHelpBraking1 = value;
            }
        }

        public int iHelpStabil
        {
            get
            {
                return iHelpStabil1;
            }
            set
            {
                iHelpStabil1 = value;
            }
        }

        public int iHelpABS
        {
            get
            {
                return iHelpABS1;
            }
            set
            {
                iHelpABS1 = value;
            }
        }

        public int iHelpTrackControl
        {
            get
            {
                return iHelpTrackControl1;
            }
            set
            {
                iHelpTrackControl1 = value;
            }
        }

        public int iHelpTraektory
        {
            get
            {
                return iHelpTraektory1;
            }
            set
            {
                iHelpTraektory1 = value;
            }
        }

        public int iHelpAutoClutch
        {
            get
            {
                return iHelpAutoClutch1;
            }
            set
            {
                iHelpAutoClutch1 = value;
            }
        }

        /// <summary>
        /// Shallow copy: MMTz, MMTz0 and Caz stay shared, so editing samples through the copy also
        /// edits the original lap.
        /// </summary>
        public HLz Clone
        {
            get
            {
                return (HLz)MemberwiseClone();
            }
        }
    }
}
