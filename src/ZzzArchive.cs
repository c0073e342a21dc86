/*
 * Holds three byte arrays; nothing in this class fills or reads them.
 */
using System;

namespace EvroLia
{
    [Serializable]
    public class ZzzArchive
    {
        public byte[] z2;

        public byte[] z3;

        public byte[] infel8cce;
    }
}
