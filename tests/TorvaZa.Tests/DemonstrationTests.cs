/*
 * Opens Form_main through the Ui helper and switches it to the demonstration recording. Waiting
 * with Ui.Pump until each condition holds, it checks that the recording reaches the signal chart
 * and the heatmap, and that the spectrum peaks at index 50 once the DFT window is full. It then
 * checks that pausing freezes the raw chart until a second click resumes it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TorvaZa.Tests
{
    public class DemonstrationTests
    {
        [Fact]
        public void DemonstrationPlaysTheRecordingThroughTheChartsAndPauses()
        {
            var form = Ui.Open();
            try
            {
                form.TextBoxFRed.Text = "50"; // the recording's mains hum
                form.RadioButtonDemo.Checked = true;
                Assert.True(Ui.Pump(3000, () => form.ChartSignal.Series[0].Points.Last().YValues[0] > 0));
                Assert.NotEmpty(form.ChartIntensity.Images);
                // Each draw replaces the heatmap's bitmap and frees the one before it.
                var first = form.ChartIntensity.Images[0].Image;
                Assert.True(Ui.Pump(2000, () => form.ChartIntensity.Images[0].Image != first));
                // A disposed GDI+ image throws ArgumentException when its size is read, which is
                // how the test sees that the old bitmap was freed.
                Assert.Throws<ArgumentException>(() => first.Width);
                Assert.Equal("Image1", form.ChartIntensity.ChartAreas[0].BackImage);

                // The peak is read once the recording fills the whole DFT window, not only its newest part.
                Assert.True(Ui.Pump(3000, () => Ui.Get<int>(form, "DFTexampleCount") >= Ui.Get<int>(form, "DFTN")));
                form.ButtonSpectrum.PerformClick();
                Assert.True(Ui.Pump(2000, () => form.ChartSpectrum.Series[0].Points.Count == 128));
                var spectrum = form.ChartSpectrum.Series[0].Points.Select(p => p.YValues[0]).ToList();
                // The strongest of the 128 spectrum points must sit at index 50.
                Assert.Equal(50, spectrum.IndexOf(spectrum.Max()));

                form.ButtonRaw.PerformClick();
                Assert.True(Ui.Pump(2000, () => form.ChartRaw.Series[0].Points.Any(p => p.YValues[0] != 0)));

                form.ButtonPause.PerformClick();
                // A short pump lets work already queued finish before the frozen values are taken;
                // 300 ms more must then change nothing.
                Ui.Pump(100);
                var frozen = form.ChartRaw.Series[0].Points.Select(p => p.YValues[0]).ToList();
                Ui.Pump(300);
                Assert.Equal(frozen, form.ChartRaw.Series[0].Points.Select(p => p.YValues[0]));

                form.ButtonPause.PerformClick();
                // After the second click, the raw values must differ from the frozen ones again.
                Assert.True(Ui.Pump(2000, () => !form.ChartRaw.Series[0].Points.Select(p => p.YValues[0]).SequenceEqual(frozen)));
            }
            finally
            {
                // Closing runs Form_main_Closing, which stops the timers and frees the buffers.
                form.Close();
            }
        }
    }
}
