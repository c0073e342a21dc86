/*
 * Drives OpenFD's real modal dialog from inside its own message loop: a timer acts on the open
 * form once it is up, first closing it to cancel, then typing a file name and clicking Open.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvroLia.Tests
{
    public class OpenFDTests
    {
        /// <summary>
        /// Shows the real dialog and, once it is up, hands it to act from a Windows Forms Timer.
        /// </summary>
        private static bool ShowAndThen(Action<Form> act)
        {
            // A Windows Forms timer ticks on the UI thread, which ShowDialog keeps pumping, so the
            // tick runs while the dialog is shown; stopping first makes it act only once.
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (sender, e) => { timer.Stop(); act(Application.OpenForms[0]); };
                timer.Start();
                return OpenFD.ShowDialog();
            }
        }

        [Fact]
        public void DialogIsCancelledOrOpensAFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string file = Path.Combine(folder, "results.bin");
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(file, new byte[] { 0 });
            OpenFD.Refresh();
            OpenFD.Filter = "Results (*.bin)|*.bin";
            OpenFD.InitialDirectory = folder;
            OpenFD.Multiselect = false;
            // Stale values are set so the cancel case can show that they are cleared.
            OpenFD.FileName = "earlier";
            OpenFD.FileNames = null;

            Assert.False(ShowAndThen(form => form.Close()));
            Assert.Equal("", OpenFD.FileName);
            Assert.Empty(OpenFD.FileNames);

            string shownFilter = null;
            Assert.True(ShowAndThen(form =>
            {
                // The DropDownList combo box shows the chosen filter's description; the DropDown
                // one is the file name box.
                shownFilter = form.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDownList).Text;
                form.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = "results.bin";
                form.Controls.OfType<Button>().First(button => button.Text == "Open").PerformClick();
            }));
            Assert.Equal("Results (*.bin)", shownFilter);
            Assert.Equal(file, OpenFD.FileName);
            Assert.Equal(new[] { file }, OpenFD.FileNames);
            Directory.Delete(folder, true);
        }
    }
}
