/*
 * Opens Form_main, sets its screenshot folder through a folder dialog answered by the Dialogs
 * helper, and takes a screenshot. It checks that exactly one PNG named "Screenshot ..." lands
 * there at the window's size. Dispose deletes the folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TorvaZa.Tests
{
    public class ScreenshotTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "TorvaZa.Tests." + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        [Fact]
        public void ScreenshotOfTheWindowGoesIntoTheChosenFolder()
        {
            Directory.CreateDirectory(_folder);
            var form = Ui.Open();
            try
            {
                form.ButtonCONFIG.PerformClick();
                using (new Dialogs(Dialogs.Folder(_folder)))
                    form.ButtonSelectFolder.PerformClick();
                form.ButtonSnap.PerformClick();

                var picture = Assert.Single(Directory.GetFiles(_folder, "Screenshot *.png"));
                using (var image = Image.FromFile(picture))
                {
                    var border = SystemInformation.FrameBorderSize;
                    // The image is the form's size less one frame border on each side and one at
                    // the bottom. For example, a 1000 by 700 form with 8-pixel borders gives 984
                    // by 692.
                    Assert.Equal(new Size(form.Width - 2 * border.Width, form.Height - border.Height), image.Size);
                }
                // A second screenshot replaces the first one's balloon.
                form.ButtonSnap.PerformClick();
            }
            finally
            {
                // The form is closed even when an assert fails, so no window is left open.
                form.Close();
            }
        }
    }
}
