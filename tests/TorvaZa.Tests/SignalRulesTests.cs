/*
 * Opens a Form_main for each test and drives its private signal code directly through Ui.
 * PopulateSampleArrays takes a sample, Goertzel returns one frequency's measure, and DFTmag holds
 * the spectrum. Samples are fed as if taken 128 times a second, so a 128-point transform gives 1
 * Hz bins. Other tests check the frequency box limits, the sample length taking effect on resume,
 * the debug group and mouse scaling of the charts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TorvaZa.Tests
{
    public class SignalRulesTests : IDisposable
    {
        private readonly Form_main _form = Ui.Open();

        public void Dispose() => _form.Close();

        private void FeedSine(double frequency, double amplitude, int count)
        {
            for (int n = 0; n < count; n++)
                Ui.Call(_form, "PopulateSampleArrays", (short)(amplitude * Math.Sin(2 * Math.PI * frequency * n / 128)), 0);
        }

        private double Goertzel(double frequency) => (double)Ui.Call(_form, "Goertzel", frequency);

        [Fact]
        public void DftAndGoertzelMeasureTheWindowedCalibratedAmplitude()
        {
            Ui.Call(_form, "ButtonPause_click", null, null); // play: 128-point DFT, 1 Hz bins
            // 132 samples fill the 128-point window with a few to spare.
            FeedSine(20, 1000, 132);
            var magnitudes = Ui.Get<double[]>(_form, "DFTmag");

            // Hamming window gain 0.538 on half the amplitude, times calibration row 10 (20 Hz), column 0.
            Assert.Equal(20, Array.IndexOf(magnitudes, magnitudes.Max()));
            // 500 × 0.538 × 1.03 is about 277.1, allowed within 1.
            Assert.Equal(500 * 0.538 * 1.03, magnitudes[20], 1.0);
            // Goertzel at 20 Hz agrees with the DFT bin to six places.
            Assert.Equal(magnitudes[20], Goertzel(20), 6);

            Ui.Set(_form, "Gain", (byte)5); // gains 5 to 8 take column 1
            // Only the calibration factor changes: 269 × 1.10 is about 295.9.
            Assert.Equal(500 * 0.538 * 1.10, Goertzel(20), 1.0);

            _form.CheckBoxSWWindow.Checked = false;
            Ui.Get<CheckBox>(_form, "checkBoxSWFresponse").Checked = false;
            FeedSine(20, 1000, 132);
            // With both the window and the frequency response off, each measure falls back to the
            // bare 500.
            Assert.Equal(500, Goertzel(20), 1.0);
            Assert.Equal(500, Ui.Get<double[]>(_form, "DFTmag")[20], 1.0);
        }

        [Fact]
        public void FrequencyBoxTakesOnlyZeroToSixtyFourHertz()
        {
            _form.TextBoxFBlu.Text = "63.5";
            Assert.Equal("63.5", _form.TextBoxFBlu.Text);
            Assert.Equal(63.5f, Ui.Get<float>(_form, "FBlu"));
            // 64 and 0 are both refused, so accepted values lie above 0 and below 64. Text that is
            // not a number clears the box too, and every refusal sets FBlu to 0.
            foreach (var text in new[] { "64", "0", "-3", "ten" })
            {
                _form.TextBoxFBlu.Text = text;
                Assert.Equal("", _form.TextBoxFBlu.Text);
                Assert.Equal(0f, Ui.Get<float>(_form, "FBlu"));
            }
        }

        [Fact]
        public void SampleLengthAppliesOnResumeAndDebugShowsTheTimings()
        {
            _form.RadioButtonDemo.Checked = true;
            _form.ButtonPause.PerformClick();
            // The new length is chosen while paused and does not reach the raw chart until play
            // resumes.
            Ui.Get<ComboBox>(_form, "comboBoxSWN").SelectedItem = 256;
            _form.ButtonRaw.PerformClick();
            Ui.Pump(300);
            Assert.NotEqual(256, _form.ChartRaw.Series[0].Points.Count);
            _form.ButtonPause.PerformClick();
            Assert.True(Ui.Pump(2000, () => _form.ChartRaw.Series[0].Points.Count == 256));

            Assert.False(_form.GroupBoxDebug.Visible);
            _form.CheckBoxDebug.Checked = true;
            Assert.True(_form.GroupBoxDebug.Visible);
            // With debug on, the timing boxes start filling within two seconds.
            Assert.True(Ui.Pump(2000, () => _form.TextBoxWatch01.Text != "0"));
        }

        [Fact]
        public void DraggingScalesAChartWithinItsLimitsAndDoubleClickRestoresIt()
        {
            var axis = _form.ChartSpectrum.ChartAreas[0].AxisY;
            Ui.Raise(_form.ChartSpectrum, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 300, 0));
            Ui.Raise(_form.ChartSpectrum, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 100, 250, 0));
            // Dragging 50 pixels up, from 300 to 250, scales the maximum by 1.01 to the power -50,
            // so 500 becomes about 304.
            Assert.Equal((int)(500 * Math.Pow(1.01, -50)), axis.Maximum);
            // A drag down to 2000 would push far past the top, so the maximum stops at 10000.
            Ui.Raise(_form.ChartSpectrum, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 100, 2000, 0));
            Assert.Equal(10000, axis.Maximum);
            // A move with no button pressed leaves the scale as it is.
            Ui.Raise(_form.ChartSpectrum, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 100, 0, 0));
            Assert.Equal(10000, axis.Maximum);
            Ui.Raise(_form.ChartSpectrum, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(500, axis.Maximum);

            // Sideways on the signal chart changes the seconds shown, from 1 to 600.
            var time = _form.ChartIntensity.ChartAreas[0].AxisX;
            Ui.Raise(_form.ChartSignal, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 300, 100, 0));
            Ui.Raise(_form.ChartSignal, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 230, 100, 0));
            // Moving 70 pixels left, from 300 to 230, takes the default 20 seconds to round(20 ×
            // 1.01^70) = 40. The signal chart then starts 40 × 128 / 6 = 853 points before 12800,
            // which puts its first point at 11948.
            Assert.Equal(Math.Round(20 * Math.Pow(1.01, 70)), time.Maximum);
            Assert.Equal(12800 - (int)(time.Maximum * 128 / 6) + 1, _form.ChartSignal.ChartAreas[0].AxisX.Minimum);
            // Dragging far left or far right is capped at 600 seconds and 1 second respectively.
            Ui.Raise(_form.ChartSignal, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, -2000, 100, 0));
            Assert.Equal(600, time.Maximum);
            Ui.Raise(_form.ChartSignal, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 5000, 100, 0));
            Assert.Equal(1, time.Maximum);
        }
    }
}
