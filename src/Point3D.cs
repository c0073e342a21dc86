/*
 * A 3D point with double coordinates, a Used flag and a float LapPercent; instances sort by
 * LapPercent through CompareTo.
 */
using System;

namespace EvroLia
{
    [Serializable]
    public class Point3D : IComparable<Point3D>
    {
        private bool _used;

        public double X;

        public double Y;

        public double Z;

        private float _LapPercent; 

        public bool Used
        {
            get
            {
                return _used;
            }
            set
            {
                _used = value;
            }
        }

        public float LapPercent
        {
            get
            {
                return _LapPercent;
            }
            set
            {
                _LapPercent = value;
            }
        }

        /// <summary>
        /// Leaves LapPercent at 0 and Used false.
        /// </summary>
        public Point3D(double X, double Y, double Z)
        {
            this.X = X;
            this.Y = Y;
            this.Z = Z;
        }

        public Point3D(double X, double Y, double Z, float LapPercent)
        {
            this.X = X;
            this.Y = Y;
            this.Z = Z;
            this.LapPercent = LapPercent;
        }

        public Point3D()
        {
            X = 0.0;
            Y = 0.0;
            Z = 0.0;
        }

        /// <summary>
        /// Copies all five values, so the new point does not depend on p3d afterwards.
        /// </summary>
        public Point3D(Point3D p3d)
        {
            X = p3d.X;
            Y = p3d.Y;
            Z = p3d.Z;
            LapPercent = p3d.LapPercent;
            Used = p3d.Used;
        }

        /// <summary>
        /// Orders by LapPercent, ascending: a point at 40 compared with one at 75 returns -1, so
        /// List.Sort puts it first. Coordinates are ignored, so two points with equal LapPercent
        /// compare as 0. A null argument throws NullReferenceException.
        /// </summary>
        public int CompareTo(Point3D p3d)
        {
            if (p3d.LapPercent < LapPercent)
            {
                return 1;
            }
            if (p3d.LapPercent == LapPercent)
            {
                return 0;
            }
            return -1;
        }
    }
}
