/*
 * One polyline for drawing: points are collected in MaToz through the DoToz overloads, alongside a
 * colour, a link to the next line and drawing flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace EvroLia
{
    [Serializable]
    public class LinCoz
    {
        public int NubmerFromRicht;

        public bool NoShowLineIn2D;

        /// <summary>
        /// Adds the given instance itself, so later changes to p3d show up in the list.
        /// </summary>
        public void DoToz(Point3D p3d)
        {
            MaToz.Add(p3d);
        }

        public void DoToz(float X, float Y, float Z)
        {
            MaToz.Add(new Point3D(X, Y, Z));
        }

        /// <summary>
        /// Coordinates pass through float first, so precision beyond float is lost; for example,
        /// 0.1 becomes about 0.100000001.
        /// </summary>
        public void DoToz(double X, double Y, double Z)
        {
            MaToz.Add(new Point3D((float)X, (float)Y, (float)Z));
        }

        public void DoToz(float X, float Y, float Z, int LapPercent)
        {
            MaToz.Add(new Point3D(X, Y, Z, LapPercent));
        }

        public List<Point3D> MaToz = new List<Point3D>();

        public Color color = Color.DarkGray;

        public int NextNubmer = -1;

        public int NextNubmerFromRicht = -1;

        public bool UseNext = true;
    }
}
