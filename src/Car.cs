/*
 * Describes one car entry and keeps the known cars in the static list СписокМашин. None of the
 * four string properties holds its value directly. Each setter passes a non-empty value through
 * STAT.EnterFixed and keeps the result. Each getter runs the stored text back through
 * STAT.DeEnterFixed. The STAT delegates must therefore be assigned before any of these properties
 * is read or given a non-empty value.
 */
using System;
using System.Collections.Generic;

namespace EvroLia
{
    [Serializable]
    public class Машины
    {
        /// <summary>
        /// Formatter serialization skips this field and pXeXe, so FName and XeXe are not saved, and
        /// a loaded copy holds null here rather than the empty string.
        /// </summary>
        [NonSerialized]
        private string pFName = "";

        [NonSerialized]
        private string pXeXe = "";

        public bool Разрешена;

        public bool NitrousEnabled;

        public int Номер;

        public string ShortName = "";

        /// <summary>
        /// This field and ШифрИдента are serialized in their stored form, unlike pFName and pXeXe,
        /// so Имя and Идент survive a save and load.
        /// </summary>
        private string ШифрМашинаы = "";

        private string ШифрИдента = "";

        public string КарТир = "";

        public string Хеш = "";

        public static List<Машины> СписокМашин = new List<Машины>();

        public string FName
        {
            get
            {
                return STAT.DeEnterFixed(pFName);
            }
            set
            {
                // An empty value skips EnterFixed and is kept as an empty string; a null value
                // throws on Length.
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

        public string Имя
        {
            get
            {
                return STAT.DeEnterFixed(ШифрМашинаы);
            }
            set
            {
                if (!value.Length.Equals(0))
                {
                    ШифрМашинаы = STAT.EnterFixed(value);
                }
                else
                {
                    ШифрМашинаы = "";
                }
                value = "";
            }
        }

        public string Идент
        {
            get
            {
                return STAT.DeEnterFixed(ШифрИдента);
            }
            set
            {
                if (!value.Length.Equals(0))
                {
                    ШифрИдента = STAT.EnterFixed(value);
                }
                else
                {
                    ШифрИдента = "";
                }
                value = "";
            }
        }
    }
}
