/*
 * Static wrapper around one OpenFileDialog: callers set Filter, InitialDirectory and Multiselect,
 * call ShowDialog, then read FileName or FileNames.
 */
using System.Windows.Forms;

namespace EvroLia
{
    public class OpenFD
    {
        public static string Filter = "";

        public static string FileName = "";

        public static string InitialDirectory = "";

        public static bool Multiselect = false;

        public static string[] FileNames;

        private static OpenFileDialog ofd;

        /// <summary>
        /// Must run before the first ShowDialog, since ofd is null until then; it replaces the
        /// dialog, which clears the previous selection.
        /// </summary>
        public static void Refresh()
        {
            ofd = new OpenFileDialog();
            ofd.Filter = "";
            ofd.InitialDirectory = "";
            ofd.Multiselect = false;
        }

        public static bool ShowDialog()
        {
            ofd.Filter = Filter;
            ofd.InitialDirectory = InitialDirectory;
            ofd.Multiselect = Multiselect;
            DialogResult dialogResult = ofd.ShowDialog();
            // Both values are copied back whatever the result, so after a cancel they hold what
            // the dialog reports, not the last confirmed choice.
            FileName = ofd.FileName;
            FileNames = ofd.FileNames;
            if (dialogResult == DialogResult.OK)
            {
                return true;
            }
            return false;
        }
    }
}
