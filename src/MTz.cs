/*
 * One telemetry sample made of float and int readings, three time values and six Upr inputs, plus
 * a ParMaz record. It trims precision right before it is serialized.
 */
using System;
using System.Runtime.Serialization;

namespace EvroLia
{
    [Serializable]
    public class MTz
    {
        public float MLz;

        public float PrLz;

        public float Sz;

        public float Oz;

        public float OKz;

        public int PTSz;

        public int Pez;

        public int Pus;

        public int HPz;

        public int Spinz;

        public float Niz;

        public float Spiz;

        public ParMaz Parz = new ParMaz();

        public double TiPstz;

        public double Tiz;

        public double TiRz;

        public float UprThrz;

        public float UprBraz;

        public float UprHBrz;

        public float UprWhez;

        public float UprScez;

        public float UprNitz;

        /// <summary>
        /// Runs before the formatter writes the object and rounds the live fields in place, so the
        /// in-memory sample keeps the rounded values after a save. Math.Round uses
        /// round-half-to-even. Example: Tiz 61.234567 becomes 61.2346. MLz, PrLz, OKz, TiPstz and
        /// the ints are left as they are.
        /// </summary>
        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            Sz = (float)Math.Round(Sz, 2);
            Oz = (float)Math.Round(Oz, 2);
            Niz = (float)Math.Round(Niz, 2);
            Spiz = (float)Math.Round(Spiz, 2);

            Tiz = Math.Round(Tiz, 4);
            TiRz = Math.Round(TiRz, 4);

            UprThrz = (float)Math.Round(UprThrz, 2);
            UprBraz = (float)Math.Round(UprBraz, 2);
            UprHBrz = (float)Math.Round(UprHBrz, 2);
            UprWhez = (float)Math.Round(UprWhez, 2);
            UprScez = (float)Math.Round(UprScez, 2);
            UprNitz = (float)Math.Round(UprNitz, 2);
        }
    }
}
