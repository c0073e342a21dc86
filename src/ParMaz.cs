/*
 * Stores a centre point, three A_ values and a camera location and look point, and controls
 * exactly what of these is serialized. The class implements ISerializable, so the formatter writes
 * only the entries GetObjectData adds and rebuilds the object through the private constructor. The
 * OptionalField and NonSerialized marks on the fields therefore do not decide what is saved. None
 * of the 24 _Nis and _Ver fields is written from its own value; the entries named X_Pra_ZAD_Nis
 * and Y_Pra_ZAD_Nis are filled from the centre. The reading side tells stream layouts apart by
 * entry count alone.
 */
using System;
using System.Runtime.Serialization;

namespace EvroLia
{
    [Serializable]
    public class ParMaz : ISerializable
    {
        [OptionalField]
        public float X_Pra_ZAD_Nis;

        [OptionalField]
        public float Y_Pra_ZAD_Nis;

        [NonSerialized]
        public float Z_Pra_ZAD_Nis;

        [NonSerialized]
        public float X_Lev_ZAD_Nis;

        [NonSerialized]
        public float Y_Lev_ZAD_Nis;

        [NonSerialized]
        public float Z_Lev_ZAD_Nis;

        [NonSerialized]
        public float X_Pra_Per_Nis;

        [NonSerialized]
        public float Y_Pra_Per_Nis;

        [NonSerialized]
        public float Z_Pra_Per_Nis;

        [NonSerialized]
        public float X_Lev_Per_Nis;

        [NonSerialized]
        public float Y_Lev_Per_Nis;

        [NonSerialized]
        public float Z_Lev_Per_Nis;

        [NonSerialized]
        public float X_Pra_ZAD_Ver;

        [NonSerialized]
        public float Y_Pra_ZAD_Ver;

        [NonSerialized]
        public float Z_Pra_ZAD_Ver;

        [NonSerialized]
        public float X_Lev_ZAD_Ver;

        [NonSerialized]
        public float Y_Lev_ZAD_Ver;

        [NonSerialized]
        public float Z_Lev_ZAD_Ver;

        [NonSerialized]
        public float X_Pra_Per_Ver;

        [NonSerialized]
        public float Y_Pra_Per_Ver;

        [NonSerialized]
        public float Z_Pra_Per_Ver;

        [NonSerialized]
        public float X_Lev_Per_Ver;

        [NonSerialized]
        public float Y_Lev_Per_Ver;

        [NonSerialized]
        public float Z_Lev_Per_Ver;

        [OptionalField]
        private float _X_Center;

        [OptionalField]
        private float _Y_Center;

        [OptionalField]
        private float _Z_Center;

        [OptionalField]
        private float _A_zx;

        [OptionalField]
        private float _A_zy;

        [OptionalField]
        private float _A_ro;

        private float _X_CameraLocation;

        private float _Y_CameraLocation;

        private float _Z_CameraLocation;

        private float _X_CameraLoockPoint;

        private float _Y_CameraLoockPoint;

        private float _Z_CameraLoockPoint;

        /// <summary>
        /// Static, so it applies to every ParMaz serialized while it is set. With false, only eight
        /// entries are written, and a later load leaves all six camera fields at 0.
        /// </summary>
        [NonSerialized]
        public static bool bSaveCamera = true;

        /// <summary>
        /// The getter can write: when _X_Center and both X _Lev _Nis fields are 0, it first copies
        /// X_Pra_ZAD_Nis into _X_Center. Example: a two-entry stream gives X_Pra_ZAD_Nis 3.5, so
        /// the first read returns 3.5 and keeps it. Y_Center and Z_Center do the same per axis.
        /// Z_Pra_ZAD_Nis is never read from a stream, so after a load the Z fallback gives 0 unless
        /// it was set in memory.
        /// </summary>
        public float X_Center
        {
            get
            {
                if (_X_Center.Equals(0f) && X_Lev_ZAD_Nis.Equals(0f) && X_Lev_Per_Nis.Equals(0f))
                {
                    _X_Center = X_Pra_ZAD_Nis;
                }
                return _X_Center;
            }
            set
            {
                _X_Center = value;
            }
        }

        public float Y_Center
        {
            get
            {
                if (_Y_Center.Equals(0f) && Y_Lev_ZAD_Nis.Equals(0f) && Y_Lev_Per_Nis.Equals(0f))
                {
                    _Y_Center = Y_Pra_ZAD_Nis;
                }
                return _Y_Center;
            }
            set
            {
                _Y_Center = value;
            }
        }

        public float Z_Center
        {
            get
            {
                if (_Z_Center.Equals(0f) && Z_Lev_ZAD_Nis.Equals(0f) && Z_Lev_Per_Nis.Equals(0f))
                {
                    _Z_Center = Z_Pra_ZAD_Nis;
                }
                return _Z_Center;
            }
            set
            {
                _Z_Center = value;
            }
        }

        public float A_zx
        {
            get
            {
                return _A_zx;
            }
            set
            {
                _A_zx = value;
            }
        }

        public float A_zy
        {
            get
            {
                return _A_zy;
            }
            set
            {
                _A_zy = value;
            }
        }

        public float A_ro
        {
            get
            {
                return _A_ro;
            }
            set
            {
                _A_ro = value;
            }
        }

        public float X_CameraLocation
        {
            get
            {
                return _X_CameraLocation;
            }
            set
            {
                _X_CameraLocation = value;
            }
        }

        public float Y_CameraLocation
        {
            get
            {
                return _Y_CameraLocation;
            }
            set
            {
                _Y_CameraLocation = value;
            }
        }

        public float Z_CameraLocation
        {
            get
            {
                return _Z_CameraLocation;
            }
            set
            {
                _Z_CameraLocation = value;
            }
        }

        public float X_CameraLoockPoint
        {
            get
            {
                return _X_CameraLoockPoint;
            }
            set
            {
                _X_CameraLoockPoint = value;
            }
        }

        public float Y_CameraLoockPoint
        {
            get
            {
                return _Y_CameraLoockPoint;
            }
            set
            {
                _Y_CameraLoockPoint = value;
            }
        }

        public float Z_CameraLoockPoint
        {
            get
            {
                return _Z_CameraLoockPoint;
            }
            set
            {
                _Z_CameraLoockPoint = value;
            }
        }

        /// <summary>
        /// The count of extra entries ahead of the center fields in GetObjectData.
        /// ReadCenterAndCamera subtracts this count to work out how many center and camera fields
        /// are present.
        /// </summary>
        private int possibleAddCount = 2;

        /// <summary>
        /// Needed for new ParMaz(): the class also declares the serialization constructor, which
        /// removes the implicit parameterless one.
        /// </summary>
        public ParMaz()
        {
        }

        /// <summary>
        /// Writes eight entries, or fourteen when bSaveCamera is true, always in this order. The
        /// X_Center, Y_Center and Z_Center getters run here, so their fallback may fill the centre
        /// fields during a save. Only the written copies are rounded, not the fields: an X_Center
        /// of 1.23456 is written as 1.23 under both X_Pra_ZAD_Nis and _X_Center.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("X_Pra_ZAD_Nis", (float)Math.Round(X_Center, 2));
            info.AddValue("Y_Pra_ZAD_Nis", (float)Math.Round(Y_Center, 2));
            info.AddValue("_X_Center", (float)Math.Round(X_Center, 2));
            info.AddValue("_Y_Center", (float)Math.Round(Y_Center, 2));
            info.AddValue("_Z_Center", (float)Math.Round(Z_Center, 4));
            info.AddValue("_A_zx", (float)Math.Round(_A_zx, 1));
            info.AddValue("_A_zy", (float)Math.Round(_A_zy, 1));
            info.AddValue("_A_ro", (float)Math.Round(_A_ro, 1));
            if (bSaveCamera)
            {
                info.AddValue("_X_CameraLocation", (float)Math.Round(_X_CameraLocation, 3));
                info.AddValue("_Y_CameraLocation", (float)Math.Round(_Y_CameraLocation, 3));
                info.AddValue("_Z_CameraLocation", (float)Math.Round(_Z_CameraLocation, 4));
                info.AddValue("_X_CameraLoockPoint", (float)Math.Round(_X_CameraLoockPoint, 3));
                info.AddValue("_Y_CameraLoockPoint", (float)Math.Round(_Y_CameraLoockPoint, 3));
                info.AddValue("_Z_CameraLoockPoint", (float)Math.Round(_Z_CameraLoockPoint, 4));
            }
        }

        /// <summary>
        /// A stream with fewer than five entries is read as the two-entry layout. X_Pra_ZAD_Nis and
        /// Y_Pra_ZAD_Nis must both be present, since GetSingle throws SerializationException for a
        /// missing name. Everything else stays 0, and the centre getters later fall back to these
        /// two values.
        /// </summary>
        private ParMaz(SerializationInfo info, StreamingContext context)
        {
            if (info.MemberCount >= 5)
            {
                ReadCenterAndCamera(info, context);
                return;
            }
            X_Pra_ZAD_Nis = info.GetSingle("X_Pra_ZAD_Nis");
            Y_Pra_ZAD_Nis = info.GetSingle("Y_Pra_ZAD_Nis");
        }

        /// <summary>
        /// Reads the centre, A_ and camera entries by name, in the same order GetObjectData writes
        /// them, and stops once available is used up; any field not read stays 0. X_Pra_ZAD_Nis and
        /// Y_Pra_ZAD_Nis are not read on this path.
        /// </summary>
        private void ReadCenterAndCamera(SerializationInfo info, StreamingContext context)
        {
            // Traces: 14 entries give available 12 and read every field; 8 entries give 6 and read
            // the centre and A_ values only. Counts of 6 and 12 are taken to lack the two leading
            // entries, so both shift by 2 and yield 6 and 12. Other counts just subtract 2; for
            // example, 5 entries read only the three centre values.
            int shift = (info.MemberCount == 6 || info.MemberCount == 12) ? possibleAddCount : 0;
            int available = info.MemberCount - possibleAddCount + shift;

            // Each further test needs one more entry, so a count that implies a name the stream
            // lacks makes GetSingle throw.
            if (available > 0)
            {
                _X_Center = info.GetSingle("_X_Center");
            }
            if (available > 1)
            {
                _Y_Center = info.GetSingle("_Y_Center");
            }
            if (available > 2)
            {
                _Z_Center = info.GetSingle("_Z_Center");
            }
            if (available > 3)
            {
                _A_zx = info.GetSingle("_A_zx");
            }
            if (available > 4)
            {
                _A_zy = info.GetSingle("_A_zy");
            }
            if (available > 5)
            {
                _A_ro = info.GetSingle("_A_ro");
            }
            if (available > 6)
            {
                _X_CameraLocation = info.GetSingle("_X_CameraLocation");
            }
            if (available > 7)
            {
                _Y_CameraLocation = info.GetSingle("_Y_CameraLocation");
            }
            if (available > 8)
            {
                _Z_CameraLocation = info.GetSingle("_Z_CameraLocation");
            }
            if (available > 9)
            {
                _X_CameraLoockPoint = info.GetSingle("_X_CameraLoockPoint");
            }
            if (available > 10)
            {
                _Y_CameraLoockPoint = info.GetSingle("_Y_CameraLoockPoint");
            }
            if (available > 11)
            {
                _Z_CameraLoockPoint = info.GetSingle("_Z_CameraLoockPoint");
            }
        }
    }
}
