/*
 * Static holder for a shared Событие instance Се, a screenshot image, a debug flag and a time
 * string taken once, when the class is first initialized.
 */
using System;

namespace EvroLia
{
    [Serializable]
    public class Журнал
    {
        public static Событие Се = new Событие();

        [NonSerialized]
        public static string TimeNOWstr = DateTime.Now.ToLongTimeString();

        public static System.Drawing.Image Скриншот;

        [NonSerialized]
        public static bool Debug = false;
    }
}
