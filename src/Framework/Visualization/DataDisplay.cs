using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LORREVEX.Framework.Visualization
{
    /// <summary>
    /// Samples of several channels: data[channel, sample].
    /// </summary>
    public class BigDouble
    {
        public BigDouble(double[,] data)
        {
            Data = data;
        }

        public double[,] Data { get; private set; }
    }

    /// <summary>
    /// A named amplitude range offered in the display's context menu.
    /// </summary>
    public class ZoomRanges
    {
        public string Name { get; set; }
        public double AmplitudeMaximum { get; set; }
        public double AmplitudeMinimum { get; set; }
        public double AmplitudeScaleMaximum { get; set; }
        public double AmplitudeScaleMinimum { get; set; }
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        public bool LogAmplitude { get; set; }
        public string Unit { get; set; }
    }

    /// <summary>
    /// Draws the channels of Data as lines over the time and amplitude views.
    /// </summary>
    public class DataDisplay : UserControl
    {
        public delegate void AutoScaleEventHandler(object sender, EventArgs e);
        public delegate void ShowOptionsEventHandler(object sender, EventArgs e);
        public delegate void ZoomEventHandler(object sender, EventArgs e);

        public event AutoScaleEventHandler OnAutoScale;
        public event ShowOptionsEventHandler OnShowOptions;
        public event ZoomEventHandler OnZoom;

        public DataDisplay()
        {
            AmplitudeViewMinimum = new double[0];
            AmplitudeViewMaximum = new double[0];
            DataColor = new Color[0];
            DataNames = new string[0];
            ZoomRanges = new ZoomRanges[0];
        }

        #region Drawn properties

        public BigDouble Data { get; set; }
        public string Title { get; set; }
        public bool ShowStairs { get; set; }
        public bool ShowGrid { get; set; }
        public bool ShowScales { get; set; }
        public bool ShowLegend { get; set; }
        public bool ShowBoxes { get; set; }
        public bool AllChannelsInOneGraph { get; set; }
        public double TimeViewMinimum { get; set; }
        public double TimeViewMaximum { get; set; }
        public double[] AmplitudeViewMinimum { get; set; }
        public double[] AmplitudeViewMaximum { get; set; }
        public Color[] DataColor { get; set; }
        public string[] DataNames { get; set; }
        public ZoomRanges[] ZoomRanges { get; set; }

        #endregion

        #region Stored properties

        public int AdjustParentAutoScrollMinSize { get; set; }
        public int AmplitudeFormatDigits { get; set; }
        public double AmplitudeMaximum { get; set; }
        public double AmplitudeMinimum { get; set; }
        public double AmplitudeScaleMaximum { get; set; }
        public double AmplitudeScaleMinimum { get; set; }
        public string AmplitudeUnit { get; set; }
        public Color BoxColor { get; set; }
        public float BoxLineWidth { get; set; }
        public double Cursor1 { get; set; }
        public int Cursor1Channel { get; set; }
        public double Cursor2 { get; set; }
        public int Cursor2Channel { get; set; }
        public Color CursorColor { get; set; }
        public double CursorLineWidth { get; set; }
        public float DataColorWidth { get; set; }
        public Color DataFillColor { get; set; }
        public bool DigitalIOMode { get; set; }
        public bool DrawTitle { get; set; }
        public Color GridColor { get; set; }
        public float GridLineWidth { get; set; }
        public bool HideHoricontalScaleStartAndStop { get; set; }
        public double HistoryColorGradient { get; set; }
        public int HistoryCount { get; set; }
        public int HistoryXOffset { get; set; }
        public int HistoryYOffset { get; set; }
        public int[] HoricontalGridLines { get; set; }
        public Color HoricontalScaleColor { get; set; }
        public int HoricontalScaleStepWidth { get; set; }
        public bool ImportEnabled { get; set; }
        public string InstanceName { get; set; }
        public bool InternalTrigger { get; set; }
        public bool InternalTriggerEnabled { get; set; }
        public double InternalTriggerLevel { get; set; }
        public bool LogAmplitude { get; set; }
        public bool LogTime { get; set; }
        public bool LogTimeEnabled { get; set; }
        public double LowerTrigger { get; set; }
        public bool OptimizeDrawing { get; set; }
        public double SampleRate { get; set; }
        public double[] ScaleFactor { get; set; }
        public Font ScaleFont { get; set; }
        public int ScaleSpace { get; set; }
        public int ScaleSpaceMinimum { get; set; }
        public bool Show3D { get; set; }
        public bool Show3DEnabled { get; set; }
        public bool ShowTrigger { get; set; }
        public bool ShowTriggerEnabled { get; set; }
        public SmoothingMode SmoothingMode { get; set; }
        public string TimeFormat { get; set; }
        public int TimeRangeMaximumCount { get; set; }
        public double TimeScaleMaximum { get; set; }
        public double TimeScaleMinimum { get; set; }
        public bool TimeScrollBarEnabled { get; set; }
        public string TimeUnit { get; set; }
        public Color TitleColor { get; set; }
        public Color TriggerColor { get; set; }
        public double TriggerLineWidth { get; set; }
        public double TriggerPoint { get; set; }
        public double UpperTrigger { get; set; }
        public int[] VerticalGridLines { get; set; }
        public Color VerticalScaleColor { get; set; }
        public int VerticalScaleStepWidth { get; set; }

        #endregion

        public void SetZoomInputDecimalPlaces(int timeMinimum, int timeMaximum, int time, int amplitude)
        {
        }

        public void SetZoomPreset(int index)
        {
        }
    }
}
