/*
 * Three string lists held per instance; Журнал.Се holds one shared instance.
 */
using System;
using System.Collections.Generic;

namespace EvroLia
{
    [Serializable]
    public class Событие
    {
        public List<string> СписокЕвентов = new List<string>();

        public List<string> СписокОшибок = new List<string>();

        public List<string> СписокМоментов = new List<string>();
    }
}
