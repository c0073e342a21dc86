/*
 * Describes one track: its number, lap count, name, kind from the Type enum, bounding box and line
 * geometry in MasKoz. All tracks are kept in the static МассивТрасс. FName and XeXe go through
 * STAT.EnterFixed and STAT.DeEnterFixed the same way as in Машины. The other properties are plain
 * wrappers over private fields.
 */
using System;
using System.Collections.Generic;

namespace EvroLia
{
    [Serializable]
    public class FullTrackz
    {
        public enum Type
        {
            Circuit,
            Sprint,
            Drift,
            Drag
        }

        /// <summary>
        /// Formatter serialization drops all seven fields marked NonSerialized in this class. After
        /// a load, FName and XeXe hold null underneath, and TiLi, CanSec, M3D, Mark and Grass read
        /// as 0 or false until they are set again.
        /// </summary>
        [NonSerialized]
        private string pFName = "";

        [NonSerialized]
        private string pXeXe = "";

        [NonSerialized]
        private float _tiLi;

        [NonSerialized]
        private bool _canSec;

        [NonSerialized]
        private bool _m3D;

        [NonSerialized]
        private bool _mark;

        [NonSerialized]
        private bool _grass;

        public int Nomz;

        public int Krugovz;

        public string imaz = "";

        public Type tipz;

        /// <summary>
        /// Starts at 101, and ДлинаТрассых10 starts at -1; nothing in this class changes either
        /// value.
        /// </summary>
        public float MaxPerSrz = 101f;

        /// <summary>
        /// The bounding box is only stored here; nothing in this class computes it from MasKoz.
        /// </summary>
        public double MaxX;

        public double MaxY;

        public double MaxZ;

        public double MinX;

        public double MinY;

        public double MinZ;

        public List<LinCoz> MasKoz = new List<LinCoz>();

        public int Idenz;

        public float ДлинаТрассых10 = -1f;

        public static List<FullTrackz> МассивТрасс = new List<FullTrackz>();

        public float TiLi
        {
            get
            {
                return _tiLi;
            }
            set
            {
                _tiLi = value;
            }
        }

        public string FName
        {
            get
            {
                return STAT.DeEnterFixed(pFName);
            }
            set
            {
                if (!value.Length.Equals(0))
                {
                    pFName = STAT.EnterFixed(value);
                }
                else
                {
                    pFName = "";
                }
                value = "";
            }
        }

        public string XeXe
        {
            get
            {
                return STAT.DeEnterFixed(pXeXe);
            }
            set
            {
                if (!value.Length.Equals(0))
                {
                    pXeXe = STAT.EnterFixed(value);
                }
                else
                {
                    pXeXe = "";
                }
                value = "";
            }
        }

        public bool CanSec
        {
            get
            {
                return _canSec;
            }
            set
            {
                _canSec = value;
            }
        }

        public bool M3D
        {
            get
            {
                return _m3D;
            }
            set
            {
                _m3D = value;
            }
        }

        public bool Mark
        {
            get
            {
                return _mark;
            }
            set
            {
                _mark = value;
            }
        }

        public bool Grass
        {
            get
            {
                return _grass;
            }
            set
            {
                _grass = value;
            }
        }

        /// <summary>
        /// Shallow copy: MasKoz stays the same list object, so adding lines through the copy
        /// changes the original.
        /// </summary>
        public FullTrackz Clone
        {
            get
            {
                return (FullTrackz)MemberwiseClone();
            }
        }
    }
}
