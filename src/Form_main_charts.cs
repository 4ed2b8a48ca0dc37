using System;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;    // Sleep etc.
using System.Diagnostics;  // Stopwatch
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.DirectX.DirectSound;

namespace TorvaZa
{
    public partial class Form_main : Form
    {

        // === CHARTS AND INTENSITY CHART UPDATES  ==========================================

        // === CHARTS UPDATE ===
        // CHART UPDATE ROUTINE
        // Charts() - called by DFT() after each transform
        private void Charts()
        {
            Watch03.Restart();

            // If the chart is in view, update the chart data
            if (TabControl1.SelectedTab == TabPageRaw)
            {
                ChartRaw.Series[0].Points.DataBindY(DFTraw);
                ChartRawUpdateYaxis();
            }

            if (TabControl1.SelectedTab == TabPageSpectrum)
            {
                ChartSpectrum.Series[0].Points.DataBindY(DFTmag);
                ChartSpectrumUpdateYaxis();
            }

            if (CheckBoxSignal.Checked == true)
            {
                // update text bozes
                TextBoxFRedVal.Text = FRedVal[DataRead].ToString("F0");
                TextBoxFBluVal.Text = FBluVal[DataRead].ToString("F0");
                TextBoxFGrnVal.Text = FGrnVal[DataRead].ToString("F0");
                TextBoxFOraVal.Text = FOraVal[DataRead].ToString("F0");
                TextBoxFPurVal.Text = FPurVal[DataRead].ToString("F0");
                TextBoxFCyaVal.Text = FCyaVal[DataRead].ToString("F0");

                textBoxMagVal.Text = seriesMagData[DataRead].ToString("F0");

                // update Signal chart
                // order of data load is important to ensure signal chart values match scaled values from signalaudio
                ChartSignal.Series[(int)SignalSeriesIndex.FreqRed].Points.AddY(FRedVal[DataRead]);
                ChartSignal.Series[(int)SignalSeriesIndex.FreqBlu].Points.AddY(FBluVal[DataRead]);
                ChartSignal.Series[(int)SignalSeriesIndex.FreqGrn].Points.AddY(FGrnVal[DataRead]);
                ChartSignal.Series[(int)SignalSeriesIndex.FreqOra].Points.AddY(FOraVal[DataRead]);
                ChartSignal.Series[(int)SignalSeriesIndex.FreqPur].Points.AddY(FPurVal[DataRead]);
                ChartSignal.Series[(int)SignalSeriesIndex.FreqCya].Points.AddY(FCyaVal[DataRead]);
                ChartSignal.Series[(int)SignalSeriesIndex.Magnetic].Points.AddY(seriesMagData[DataRead]);

                ChartSignal.Series[(int)SignalSeriesIndex.FreqRed].Points.RemoveAt(0);
                ChartSignal.Series[(int)SignalSeriesIndex.FreqBlu].Points.RemoveAt(0);
                ChartSignal.Series[(int)SignalSeriesIndex.FreqGrn].Points.RemoveAt(0);
                ChartSignal.Series[(int)SignalSeriesIndex.FreqOra].Points.RemoveAt(0);
                ChartSignal.Series[(int)SignalSeriesIndex.FreqPur].Points.RemoveAt(0);
                ChartSignal.Series[(int)SignalSeriesIndex.FreqCya].Points.RemoveAt(0);
                ChartSignal.Series[(int)SignalSeriesIndex.Magnetic].Points.RemoveAt(0);

                ChartSignalUpdateYaxes();

            }

            // === AUDIO UPDATE ========
            // Convert the frequencies chart to an audio representation
            FreqAudio(FRedVal[DataRead], ref DSbuffRed);
            FreqAudio(FBluVal[DataRead], ref DSbuffBlu);
            FreqAudio(FGrnVal[DataRead], ref DSbuffGrn);
            FreqAudio(FOraVal[DataRead], ref DSbuffOra);
            FreqAudio(FPurVal[DataRead], ref DSbuffPur);
            FreqAudio(FCyaVal[DataRead], ref DSbuffCya);

            Watch03.Stop();

            // == INTENSITY HEATMAP UPDATE ============================================================================
            // This is where the chart is 'drawn'
            // We only want to redraw if the chart is visible
            Watch04.Restart();
            if (CheckBoxIntensity.Checked == true)
            {
                ChartIntensityDraw();
                ChartIntensityUpdateYaxis();
            }
            Watch04.Stop();

            Watch05.Stop();
            // === DEBUG ==============================================================================================
            if (CheckBoxDebug.Checked == true)
            {
                // Exponential moving average with weight 0.005, so each display settles over
                // roughly 200 updates. Ticks are converted to ms using Stopwatch.Frequency.
                Watch00val = 0.995 * Watch00val + 0.005 * Watch00.ElapsedTicks;
                Watch01val = 0.995 * Watch01val + 0.005 * Watch01.ElapsedTicks;
                Watch02val = 0.995 * Watch02val + 0.005 * Watch02.ElapsedTicks;
                Watch03val = 0.995 * Watch03val + 0.005 * Watch03.ElapsedTicks;
                Watch04val = 0.995 * Watch04val + 0.005 * Watch04.ElapsedTicks;
                Watch05val = 0.995 * Watch05val + 0.005 * Watch05.ElapsedTicks;
                TextBoxWatch00.Text = (1000d * Watch00val / (Stopwatch.Frequency)).ToString("F2");
                TextBoxWatch01.Text = (1000d * Watch01val / (Stopwatch.Frequency)).ToString("F2");
                TextBoxWatch02.Text = (1000d * Watch02val / (Stopwatch.Frequency)).ToString("F2");
                TextBoxWatch03.Text = (1000d * Watch03val / (Stopwatch.Frequency)).ToString("F2");
                TextBoxWatch04.Text = (1000d * Watch04val / (Stopwatch.Frequency)).ToString("F2");
                TextBoxWatch05.Text = (1000d * Watch05val / (Stopwatch.Frequency)).ToString("F2");
                TextBoxWatch06.Text = (1000d * Watch06val / (Stopwatch.Frequency)).ToString("F2");
            }

            // == Housekeeping DO THIS LAST ===========================================================================
            // Increment the 'end of data buffer' pointer
            DataRead += 1;
            if (DataRead == iSignalDataWidth)
            {
                DataRead = 0;
            }
        }

        // == CHARTS UPDATES ======================================================================================

        // Routines to update graph axes as required

        private void ChartRawUpdateYaxis()
        {
            // The raw axis is rounded down to a multiple of 5 and kept symmetric about zero.
            // Example: ChartRawY 23 gives -20 to 20.
            ChartRaw.ChartAreas[0].AxisY.Maximum = 5 * (int)(ChartRawY / 5);
            ChartRaw.ChartAreas[0].AxisY.Minimum = -ChartRaw.ChartAreas[0].AxisY.Maximum;
        }

        private void ChartSpectrumUpdateYaxis()
        {
            ChartSpectrum.ChartAreas[0].AxisY.Maximum = (int)ChartSpectrumY;

            // Below 100, labels show one decimal place. From 100 up they show integers.
            if (ChartSpectrum.ChartAreas[0].AxisY.Maximum < 100)
            {
                ChartSpectrum.ChartAreas[0].AxisY.LabelStyle.Format = "0.0";
            }
            else
            {
                ChartSpectrum.ChartAreas[0].AxisY.LabelStyle.Format = "#";
            }
        }

        private void ChartSignalUpdateYaxes()
        {
            ChartSignal.ChartAreas[0].AxisY.Maximum = (int)ChartSignalY;

            if (ChartSignal.ChartAreas[0].AxisY.Maximum < 100)
            {
                ChartSignal.ChartAreas[0].AxisY.LabelStyle.Format = "0.0";
            }
            else
            {
                ChartSignal.ChartAreas[0].AxisY.LabelStyle.Format = "#";
            }

            ChartSignal.ChartAreas[0].AxisY2.Maximum = ChartSignalY2;

            if (ChartSignal.ChartAreas[0].AxisY2.Maximum < 100)
            {
                ChartSignal.ChartAreas[0].AxisY2.LabelStyle.Format = "0.0";
            }
            else
            {
                ChartSignal.ChartAreas[0].AxisY2.LabelStyle.Format = "#";
            }
        }

        private void ChartIntensityUpdateYaxis()
        {
            ChartIntensityKey.ChartAreas[0].AxisY.Maximum = (int)ChartIntensityKeyY;

            if (ChartIntensityKey.ChartAreas[0].AxisY.Maximum < 100)
            {
                ChartIntensityKey.ChartAreas[0].AxisY.LabelStyle.Format = "0.0";
            }
            else
            {
                ChartIntensityKey.ChartAreas[0].AxisY.LabelStyle.Format = "#";
            }
        }

        // == CHART CLEARS =====================================================================================

        // clear the frequency streams
        private void ChartSignalClear()
        {

            // refresh the chart
            ChartSignal.Series[(int)SignalSeriesIndex.FreqRed].Points.Clear();
            ChartSignal.Series[(int)SignalSeriesIndex.FreqBlu].Points.Clear();
            ChartSignal.Series[(int)SignalSeriesIndex.FreqGrn].Points.Clear();
            ChartSignal.Series[(int)SignalSeriesIndex.FreqOra].Points.Clear();
            ChartSignal.Series[(int)SignalSeriesIndex.FreqPur].Points.Clear();
            ChartSignal.Series[(int)SignalSeriesIndex.FreqCya].Points.Clear();
            ChartSignal.Series[(int)SignalSeriesIndex.Magnetic].Points.Clear();
            for (int iData = 0; iData < iSignalDataWidth; iData++)
            {
                ChartSignal.Series[(int)SignalSeriesIndex.FreqRed].Points.AddY(0d);
                ChartSignal.Series[(int)SignalSeriesIndex.FreqBlu].Points.AddY(0d);
                ChartSignal.Series[(int)SignalSeriesIndex.FreqGrn].Points.AddY(0d);
                ChartSignal.Series[(int)SignalSeriesIndex.FreqOra].Points.AddY(0d);
                ChartSignal.Series[(int)SignalSeriesIndex.FreqPur].Points.AddY(0d);
                ChartSignal.Series[(int)SignalSeriesIndex.FreqCya].Points.AddY(0d);
                ChartSignal.Series[(int)SignalSeriesIndex.Magnetic].Points.AddY(0d);
            }

            for (int iData = 0; iData < iSignalDataWidth; iData++)
            {
                FRedVal[iData] = 0d;
                FBluVal[iData] = 0d;
                FGrnVal[iData] = 0d;
                FOraVal[iData] = 0d;
                FPurVal[iData] = 0d;
                FCyaVal[iData] = 0d;
                seriesMagData[iData] = 0d;

            }

        }

        // clear an individual frequency stream
        private void ChartSignalSeriesClear(int index, ref double[] FVal)
        {

            // This check is necessary to avoid errors during form initalisation
            if (FormLoaded)
            {
                // refresh the chart
                ChartSignal.Series[index].Points.Clear();
                for (int iData = 0; iData < iSignalDataWidth; iData++)
                    ChartSignal.Series[index].Points.AddY(0d);

                for (int iData = 0; iData < iSignalDataWidth; iData++)
                    FVal[iData] = 0d;
            }
        }

        // clear the persistent intensity data
        private void ChartIntensityClear()
        {
            for (int X = 0; X < iSignalDataWidth; X++)
            {
                for (int Y = 0; Y < iSignalDataHeight; Y++)
                {
                    iSignalData[X, Y] = 0d;
                }
            }
        }

        // == FREQUENCY CONVERSIONS ===========================================================================
        private void FreqPoint(double Ftarget, ref double[] FData)
        {

            // A zero target writes 0 rather than evaluating a DFT bin, so disabled channels plot
            // flat.
            if (Ftarget == 0d)
            {
                FData[DataWrite] = 0d;
            }
            else
            {
                FData[DataWrite] = Goertzel(Ftarget);
            }
        }

        // == AUDIO ========================================================================================
        private void FreqAudio(double Fdata, ref SecondaryBuffer DSbuff)
        {
            int iVal;

            if (DSbuff != null)
            {
                // The tone volume grows linearly with signal level relative to the signal axis
                // scale. DirectSound volume is in hundredths of a dB, from -10000 (silent) to 0.
                // Example: Fdata equal to half of ChartSignalY gives iVal 10000 and full volume.
                // Negative Fdata would give a volume below -10000.
                iVal = (int)(20000d * Fdata / ChartSignalY);
                if (Audio == false)
                {
                    // Muting sets the lowest volume rather than stopping the buffer, so the
                    // looping tone keeps its playback position.
                    DSbuff.Volume = -10000;
                }
                else
                {
                    if (iVal > 10000)
                    {
                        DSbuff.Volume = 0;
                    }
                    else
                    {
                        // range is -10,000 to 0 dB
                        DSbuff.Volume = -10000 + iVal;

                    }
                }
            }

        }

        // https://en.wikipedia.org/wiki/Goertzel_algorithm
        // https://www.ti.com/lit/an/spra066/spra066.pdf
        // algorithm based on Texas Instruments Application Note 3018 May 2002 and updated with Wikipedia code

        // === DFT EVALUATION ==================================================================================
        // uses Goertzel algorithm documented on Wikipedia
        // which is an efficient method of evaluating the DFT for one DFT bin
        //
        // I added some scaling to correct for response of the SWF
        private double Goertzel(double Ft)
        {
            double dFTsinval, dFTcosval, dFTkval, dFTcoeff, dFTq0, dFTq1, dFTq2, dFTrawmagnitude, dFTmagnitude;

            // Bin index k for target frequency Ft; it need not be an integer, so any frequency can
            // be evaluated. Example: DFTN 256, SWFS 128, Ft 10 gives k 20.
            double dFTk = (DFTN * Ft) / SWFS;
            dFTsinval = Math.Sin(2 * Math.PI * dFTk / DFTN);
            dFTcosval = Math.Cos(2 * Math.PI * dFTk / DFTN);
            dFTkval = 2 * dFTcosval;

            dFTq0 = 0.0d;
            dFTq1 = 0.0d;
            dFTq2 = 0.0d;

            // offset zero to match wikipedia code
            for (int iDFT = 0; iDFT < DFTN; iDFT++)
            {
                dFTq0 = dFTkval * dFTq1 - dFTq2 + DFTwindow[iDFT];
                dFTq2 = dFTq1;
                dFTq1 = dFTq0;
            }

            // After the loop, q1 and q2 hold the last two states. The real part is q1*cos - q2 and
            // the imaginary part is q1*sin, and Abs does not change the result because both are
            // squared next.
            dFTcoeff = Math.Abs(dFTq1 * dFTcosval - dFTq2);
            dFTsinval = Math.Abs(dFTq1 * dFTsinval);
            // The magnitude, normalised by DFTN, before the corrections below.
            dFTrawmagnitude = (Math.Sqrt(dFTcoeff * dFTcoeff + dFTsinval * dFTsinval)) / DFTN;

            // Magnitude correction in the range 9.5 to 30.4 filter
            if (checkBoxSWFresponse.Checked & Ft >= 9.5d & Ft <= 30.4d)
            {
                // The row is the whole-Hz offset from 9.5, giving 0 to 20 for 9.5 to 30.4. The
                // column is (Gain-1)/4 with integer division, so Gain 1 to 4 gives column 0 and
                // Gain 5 to 8 gives column 1. Calibration must have rows and columns to cover
                // both.
                dFTrawmagnitude *= Calibration[(int)(Ft - 9.5d), (Gain - 1) / 4];
            }

            // hardware calibration factor
            dFTmagnitude = (HWCAL * dFTrawmagnitude) / SWFS;

            return dFTmagnitude;
        }

        // === INTENSITY CHART =================================================================================

        // Draw an intensity chart.  The chart bitmap is iGraphWidth pixels wide
        // and iGraphHeight pixels deep.  The bitmap image is updated in one pass and replaces
        // the chart background image
        //
        // The bitmap pixels are defined using a one dimensional array comprising each BGR triple in sequence.
        // X is the horizontal pixel number and Y the vertical.

        // In the code below we have both X (pixel column) and dataRead (index into the signal data)
        // and Y (pixel row) and iRainbowdata (index for the 1D byte array)
        private void ChartIntensityDraw()
        {
            int iRainbowdata;
            // A new bitmap is created on every draw and replaces the chart's named image, so the
            // heatmap is rebuilt in full each time.
            Bitmap TemplateBitmap = new Bitmap(iGraphWidth, iGraphHeight, PixelFormat.Format24bppRgb);
            foreach (NamedImage image in ChartIntensity.Images)
                image.Image.Dispose();
            ChartIntensity.Images.Clear();
            ChartIntensity.Images.Add(new NamedImage("Image1", TemplateBitmap));

            int iDataPoint;
            // Intensities are scaled so that the key axis maximum maps to colour index 99.
            // Example: a maximum of 50 gives a scale of 1.98.
            double dIntensityScale = 99.0d / ChartIntensityKey.ChartAreas[0].AxisY.Maximum;
            byte[] rgbValues;
            BitmapData bmpData;
            Rectangle rect = new Rectangle(0, 0, TemplateBitmap.Width, TemplateBitmap.Height);
            
            // lock the bits
            bmpData = TemplateBitmap.LockBits(rect, ImageLockMode.ReadWrite, TemplateBitmap.PixelFormat);
            
            // bytes per row
            int iBytesPerRow = bmpData.Stride;
            
            // total bytes required
            int iBytes = iBytesPerRow * iGraphHeight;
            
            // destinations Array
            rgbValues = new byte[iBytes + 1];
            
            // copy from destination array
            Marshal.Copy(bmpData.Scan0, rgbValues, 0, iBytes);
            
            iRainbowdata = 0;
            
            // this is the sample data to be read - iGraphWidth samples up to DataWrite
            int dataRead = DataWrite - iGraphWidth;
            if (dataRead < 0) { dataRead += iSignalDataWidth; }
            int dataReadInitial = dataRead;

            // The heatmap row is inverted so that Y=0, the top pixel, reads the highest frequency
            // bin. The 8/Fres term skips the bins below 8 Hz. Example: Fres 0.5 with iGraphHeight
            // 50 gives 49 + 16 = 65 at the top and 16 at the bottom.
            int targetMem = (int)(iGraphHeight - 1 + iFmin / Fres); // must be integer due to indexing

            // this is the bitmap to be displayed
            for (int Y = 0; Y <= iGraphHeight - 1; Y++)
            {
                // Each row starts at Y*Stride, not Y*width*3, because 24bpp rows are padded to a
                // multiple of 4 bytes.
                iRainbowdata = Y * iBytesPerRow;
                // reset the data pointer for each scan line
                dataRead = dataReadInitial;
                for (int X = 0; X < iGraphWidth; X++)
                {
                    
                    // sets iDataPoint to desired memory location
                    iDataPoint = (int)(dIntensityScale * iSignalData[dataRead, targetMem - Y]);

                    // advance to next sample
                    dataRead += 1;
                    // ensure pointer remains in range
                    if (dataRead == iSignalDataWidth)
                    {
                        dataRead = 0;
                    }

                    // limit to the number of colours
                    if (iDataPoint >= inumberOfColours)
                    {
                        iDataPoint = inumberOfColours;
                    }

                    // rgbVals[x * 3      ] = blue [d-index];
                    // rgbVals[x * 3 + 1  ] = green[d-index];
                    // rgbVals[x * 3 + 2  ] = red  [d-index];
                    rgbValues[iRainbowdata] = iBV[iDataPoint];
                    iRainbowdata += 1;
                    rgbValues[iRainbowdata] = iGV[iDataPoint];
                    iRainbowdata += 1;
                    rgbValues[iRainbowdata] = iRV[iDataPoint];
                    iRainbowdata += 1;
                }
            }

            // Copy the RGB values back to the bitmap
            Marshal.Copy(rgbValues, 0, bmpData.Scan0, iBytes);
            
            // Unlock the bits
            TemplateBitmap.UnlockBits(bmpData);
            rgbValues = null;
            bmpData = null;
            ChartIntensity.ChartAreas[0].BackImage = "Image1";
        }

        // Create Intensity chart X axis (color) map (must be modified when the frequency resolution changes)
        private void UpdateAxisX()
        {
            // Expand frequency chart to same scale as signal chart
            ChartRaw.ChartAreas[0].AxisX.Maximum = DFTN;

            // Update Intensity chart
            // iGraphheight is the number of frequencies on the vertical axis.
            iGraphHeight = (int)(25d / Fres);
            iTotalPixels = iGraphWidth * iGraphHeight;

            // update vertical scaling to show 8-33HZ independent of Fres
            ChartIntensity.ChartAreas[0].AxisY2.Minimum = iFmin - Fres;
            ChartIntensity.ChartAreas[0].AxisY2.Maximum = 33 - Fres;

            // update major grid lines scaled to Y-axis custom label
            ChartIntensity.ChartAreas[0].AxisY2.MajorGrid.IntervalOffset = 2 + Fres;
            ChartIntensity.ChartAreas[0].AxisY2.MajorTickMark.IntervalOffset = Fres;

            // update values for signal spectrum chart - need to match sample points to frequencies specified - trial and error

            ChartSpectrum.ChartAreas[0].AxisX.Maximum = (Fmax / Fres) + 1;
            ChartSpectrum.ChartAreas[0].AxisX.Minimum = Fmin / Fres + 1;

            // number of custom labels required - about 8 specified
            int ilabel = (int)((ChartSpectrum.ChartAreas[0].AxisX.Maximum - ChartSpectrum.ChartAreas[0].AxisX.Minimum) / 12.5);
            if (ilabel == 0) { ilabel = 1; }

            ChartSpectrum.ChartAreas[0].AxisX.CustomLabels.Clear();

            // add additional custom labels 'i' Hz apart
            for (int i = (int)ChartSpectrum.ChartAreas[0].AxisX.Minimum; i <= (int)ChartSpectrum.ChartAreas[0].AxisX.Maximum; i += ilabel)
            {
                // A label at point i shows frequency Fres*(i-1), because point 1 is 0 Hz.
                ChartSpectrum.ChartAreas[0].AxisX.CustomLabels.Add(i - inumberOfColours, i + inumberOfColours, Math.Round(Fres * (i - 1), 2) + "Hz", 0, LabelMarkStyle.None);
            }

            ChartSpectrum.ChartAreas[0].AxisX.Interval = 1d / Fres;

        }

        // Save chart without screen elements for future reference
        private void SaveScreen(string filename)
        {
            // NOTE - application should run on primary display only as code below is not scaling independent
            Screen cScreen;
            Graphics cGraphics;
            IntPtr hDC;
            int ActualX;
            int LogicalX;
            double Factor;

            // Get scaling factor of current display
            cScreen = Screen.FromHandle(Handle);
            cGraphics = Graphics.FromHdc(CreateDC(string.Empty, cScreen.DeviceName, string.Empty, IntPtr.Zero));
            hDC = cGraphics.GetHdc();
            // Device-cap indexes 10 and 117 give the logical and physical vertical resolution.
            // Their ratio is the display scale. Example: 2160/1440 gives 1.5.
            LogicalX = GetDeviceCaps(hDC, 10);
            ActualX = GetDeviceCaps(hDC, 117);
            Factor = (double)ActualX / (double)LogicalX;
            cGraphics.ReleaseHdc();
            cGraphics.Dispose();

            // Get scaling factor of primary display for z
            Screen primary = Screen.PrimaryScreen;
            cGraphics = Graphics.FromHdc(CreateDC(string.Empty, primary.DeviceName, string.Empty, IntPtr.Zero));
            hDC = cGraphics.GetHdc();
            LogicalX = GetDeviceCaps(hDC, 10);
            ActualX = GetDeviceCaps(hDC, 117);
            double Factor2 = (double)ActualX / (double)LogicalX;
            cGraphics.ReleaseHdc();
            cGraphics.Dispose();

            // prior to Win11 (or maybe in Win11 after update) the screenshot needs scaling according to display. 
            double Factorz = Factor;
            if (Factor2 < Factor)
            {
                Factorz = Factor2;
            }

            Debug.Print("Location " + Location.X + "," + Location.Y);
            Debug.Print("Size     " + Width + "," + Height);
            Debug.Print("Border   " + SystemInformation.FrameBorderSize.Width + "," + SystemInformation.FrameBorderSize.Height);
            Debug.Print("Factor   " + Factor);

            // The capture width drops both side borders and the height drops one border.
            Bitmap memoryImage = new Bitmap((int)(Factor * (Width - 2 * SystemInformation.FrameBorderSize.Width)), (int)(Factor * (Height - SystemInformation.FrameBorderSize.Height)));
            Graphics memoryGraphics = Graphics.FromImage(memoryImage);

            // offset to the top left of current screen
            int x = (int)(cScreen.Bounds.X * Factorz + (Location.X - cScreen.Bounds.X + SystemInformation.FrameBorderSize.Width) * Factor);
            int y = (int)(cScreen.Bounds.Y * Factorz + (Location.Y - cScreen.Bounds.Y) * Factor);

            // save screen to image
            memoryGraphics.CopyFromScreen(new Point(x, y), new Point(0, 0), memoryImage.Size);
            memoryGraphics.Flush();
            memoryImage.Save(filename, ImageFormat.Png);
            memoryGraphics.Dispose();
            memoryImage.Dispose();

            // alert user screenshot had bneen saved
            NotifyIcon ni = new NotifyIcon();
            ni.Icon = My.Resources.Resources.IK_Blue_Icon;
            ni.Visible = true;
            ni.ShowBalloonTip(2000, "RalraTra", "Screenshot saved to " + lblFolder.Text, ToolTipIcon.None);

            // alert user to use primary screen only
            if(cScreen.Primary == false)
            {
                Interaction.MsgBox("WARNING - Depending on display Scale and Layout settings the\r\n" +
                                   "screenshot function may not work reliably if the application\r\n" +
                                   "is not on the Primary display. Please check that the\r\n" +
                                   "screenshot was captured successfully.");
            }

        }

        // === UI CONTROLS ==========================================================================

        private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Show hardware options if navigating to config page
            if (TabControl1.SelectedTab == TabPageConfigure)
            {
                if (Connected == true)
                {
                    GroupBoxHW.Enabled = true;
                    GroupBoxFW.Enabled = true;
                }
                else
                {
                    GroupBoxHW.Enabled = false;
                    GroupBoxFW.Enabled = false;
                    textBoxFWCurrent.Text = "";
                    textBoxFWbootloader.Text = "";
                    LabelFWstatus.Text = "";
                    progressBarFW.Value = 0;
                }

                if (Pause == true)
                {
                    comboBoxSWN.Enabled = true;
                    LabelSWN.Enabled = true;
                }
                else
                {
                    comboBoxSWN.Enabled = false;
                    LabelSWN.Enabled = false;
                }
            }
        }

        private void TextBoxF_TextChanged(object sender, EventArgs e)
        {
            // Check the desired frequency is valid
            // Create a second buffer to sinewave at this frequency
            // mute the secondary buffer until required
            switch (((TextBox)sender).Name ?? "")
            {
                case var @case when @case == (TextBoxFRed.Name ?? ""):
                    {
                        TextBoxF_TextChanged_Do(ref DSbuffRed, TextBoxFRed, ref FRed);
                        ChartSignalSeriesClear(index: (int)SignalSeriesIndex.FreqRed, ref FRedVal);
                        break;
                    }

                case var case1 when case1 == (TextBoxFBlu.Name ?? ""):
                    {
                        TextBoxF_TextChanged_Do(ref DSbuffBlu, TextBoxFBlu, ref FBlu);
                        ChartSignalSeriesClear(index: (int)SignalSeriesIndex.FreqBlu, ref FBluVal);
                        break;
                    }

                case var case2 when case2 == (TextBoxFGrn.Name ?? ""):
                    {
                        TextBoxF_TextChanged_Do(ref DSbuffGrn, TextBoxFGrn, ref FGrn);
                        ChartSignalSeriesClear(index: (int)SignalSeriesIndex.FreqGrn, ref FGrnVal);
                        break;
                    }

                case var case3 when case3 == (TextBoxFOra.Name ?? ""):
                    {
                        TextBoxF_TextChanged_Do(ref DSbuffOra, TextBoxFOra, ref FOra);
                        ChartSignalSeriesClear(index: (int)SignalSeriesIndex.FreqOra, ref FOraVal);
                        break;
                    }

                case var case4 when case4 == (TextBoxFPur.Name ?? ""):
                    {
                        TextBoxF_TextChanged_Do(ref DSbuffPur, TextBoxFPur, ref FPur);
                        ChartSignalSeriesClear(index: (int)SignalSeriesIndex.FreqPur, ref FPurVal);
                        break;
                    }

                case var case5 when case5 == (TextBoxFCya.Name ?? ""):
                    {
                        TextBoxF_TextChanged_Do(ref DSbuffCya, TextBoxFCya, ref FCya);
                        ChartSignalSeriesClear(index: (int)SignalSeriesIndex.FreqCya, ref FCyaVal);
                        break;
                    }
            }
        }

        private void TextBoxF_TextChanged_Do(ref SecondaryBuffer DSbuff, TextBox TextBoxF, ref float Ftarget)
        {
            double dF = 0d;
            SecondaryBuffer DSbuffNew = null;

            if (Information.IsNumeric(TextBoxF.Text))
            {
                {
                    dF = Conversions.ToDouble(TextBoxF.Text);
                    // Only 0 < f < 64 Hz is accepted. Anything else clears the box and sets the
                    // target to 0, which FreqPoint treats as off.
                    if (dF > 0d & dF < 64d)
                    {
                        // keep below max frequency  - currently 64Hz
                        DS.SetCooperativeLevel(this, CooperativeLevel.Normal);
                        wvFormat.FormatTag = WaveFormatTag.Pcm;
                        wvFormat.Channels = 1;
                        // The buffer holds two 16-bit samples played in a loop, so the sample rate
                        // sets the tone. Example: dF 10 gives 1000 samples/s. A target below 1 Hz
                        // uses inumberOfColours as the rate instead.
                        wvFormat.SamplesPerSecond = dF < 1d ? inumberOfColours : (int)(dF * 100d);

                        wvFormat.BitsPerSample = 16;
                        // 16-bit
                        wvFormat.AverageBytesPerSecond = 2 * wvFormat.SamplesPerSecond;
                        wvFormat.BlockAlign = 2;

                        dsDesc = new BufferDescription(wvFormat);
                        // Eight bytes are four 16-bit samples. The two ints written below fill the
                        // whole buffer as a square-like wave.
                        dsDesc.BufferBytes = 8;
                        dsDesc.Flags = BufferDescriptionFlags.GlobalFocus;
                        dsDesc.ControlVolume = true;
                        DSbuffNew = new SecondaryBuffer(dsDesc, DS);
                        // The new buffer starts silent, and FreqAudio raises its volume on later
                        // chart updates.
                        DSbuffNew.Volume = -10000;
                        DSbuffNew.Write(0, new int[] { -1000, 1000 }, LockFlag.EntireBuffer);
                        DSbuffNew.Play(0, BufferPlayFlags.Looping);
                        Ftarget = Conversions.ToSingle(TextBoxF.Text);
                    }
                    else
                    {
                        TextBoxF.Text = "";
                        Ftarget = 0f;
                    }
                }
            }
            else
            {
                TextBoxF.Text = "";
                Ftarget = 0f;
            }

            // Get rid of old sound object
            if (DSbuff != null)
            {
                DSbuff.Dispose();
            }

            DSbuff = DSbuffNew;
        }

        // rest config fields to defaults prior to new frame type check
        private void ClearConfig()
        {
            // v10

            // 0x37
            textBoxHWVS.Text = '\0'.ToString();
            comboBoxHWGain.SelectedIndex = -1;
            TextBoxHWF1.Text = '\0'.ToString();
            TextBoxHWF2.Text = '\0'.ToString();
            TextBoxHWF3.Text = '\0'.ToString();

            // 0x62
            ComboBoxHWbrightness.SelectedIndex = -1;

            // 0x77
            textBoxFWCurrent.Text = '\0'.ToString();
            textBoxFWbootloader.Text = '\0'.ToString();
        }
    }
}
