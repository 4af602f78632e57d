/*
 * Extends CardParameter with the generator's settings. These cover a selected tab index, an output
 * selector, a byte buffer and three short buffers, display toggles, per-slot mode and maximum-line
 * tables, and a flag choosing RGB or YCbCr mode. The constructor fills every field with defaults,
 * including the buffer lengths and the eight-entry slot tables. The properties are plain get/set
 * pairs, so those lengths and values are not enforced after construction.
 */
using LORREVEX.Framework.Options;

namespace LORREVEX.Options
{
    public class GeneratorParameter : CardParameter
    {
        private int _TabControlSelectedIndex;
        public int TabControlSelectedIndex
        {
            get { return _TabControlSelectedIndex; }
            set { _TabControlSelectedIndex = value; }
        }

        private byte[] _BitmapData;
        public byte[] BitmapData
        {
            get { return _BitmapData; }
            set { _BitmapData = value; }
        }

        private short[] _YData;
        public short[] YData
        {
            get { return _YData; }
            set { _YData = value; }
        }

        private short[] _CbData;
        public short[] CbData
        {
            get { return _CbData; }
            set { _CbData = value; }
        }

        private short[] _CrData;
        public short[] CrData
        {
            get { return _CrData; }
            set { _CrData = value; }
        }

        private bool _ShowBoxes;
        public bool ShowBoxes
        {
            get { return _ShowBoxes; }
            set { _ShowBoxes = value; }
        }
        
        private bool _ShowGrid;
        public bool ShowGrid
        {
            get { return _ShowGrid; }
            set { _ShowGrid = value; }
        }

        private bool _ShowScales;
        public bool ShowScales
        {
            get { return _ShowScales; }
            set { _ShowScales = value; }
        }

        private bool _ShowLegend;
        public bool ShowLegend
        {
            get { return _ShowLegend; }
            set { _ShowLegend = value; }
        }

        private bool _ShowStairs;
        public bool ShowStairs
        {
            get { return _ShowStairs; }
            set { _ShowStairs = value; }
        }

        private bool _AllChannelsInOneGraph;
        public bool AllChannelsInOneGraph
        {
            get { return _AllChannelsInOneGraph; }
            set { _AllChannelsInOneGraph = value; }
        }

        private int _Output;

        public int Output
        {
            get { return _Output; }
            set { _Output = value; }
        }

        /// <summary>
        /// Indexed by slot; the constructor creates eight entries, but the setter accepts an array
        /// of any length, or null.
        /// </summary>
        private int[] _SlotMode;

        public int[] SlotMode
        {
            get { return _SlotMode; }
            set { _SlotMode = value; }
        }

        /// <summary>
        /// Pairs with SlotMode by index, so slot i is described by SlotMode[i] and SlotMaxLine[i].
        /// </summary>
        private int[] _SlotMaxLine;

        public int[] SlotMaxLine
        {
            get { return _SlotMaxLine; }
            set { _SlotMaxLine = value; }
        }

        // if TRUE the generator works in RGB mode else it works in YCbCr mode
        private bool _RGBMode;

        public bool RGBMode
        {
            get { return _RGBMode; }
            set { _RGBMode = value; }
        }

        public GeneratorParameter()
        {
            // Both names are inherited from CardParameter and start with the same text.
            CardName = "Generator";
            DefaultName = "Generator";

            this.TabControlSelectedIndex = 0;
            this.Output = 0;
            // BitmapData gets 1200 bytes, and each of the Y, Cb and Cr buffers gets 300 * 4 = 1200
            // shorts, so all four buffers start with the same element count.
            this.BitmapData = new byte[1200];
            this.YData = new short[300 * 4];
            this.CbData = new short[300 * 4];
            this.CrData = new short[300 * 4];

            this.ShowBoxes = false;
            this.ShowGrid = true;
            this.ShowScales = true;
            this.ShowLegend = true;

            this.ShowStairs = true;
            this.AllChannelsInOneGraph = false;
            // Slots 0 to 3 each get their own index as mode (0, 1, 2, 3), while slots 4 to 7 all
            // share mode 4.
            this.SlotMode = new int[8];
            this.SlotMode[0] = 0; this.SlotMode[1] = 1; this.SlotMode[2] = 2; this.SlotMode[3] = 3; this.SlotMode[4] = 4; this.SlotMode[5] = 4; this.SlotMode[6] = 4; this.SlotMode[7] = 4;
            this.SlotMaxLine = new int[8];
            // Slots 0 to 3 rise in steps of 100 (100, 200, 300, 400), and slots 4 to 7, the ones
            // sharing mode 4, get 0.
            this.SlotMaxLine[0] = 100; this.SlotMaxLine[1] = 200; this.SlotMaxLine[2] = 300; this.SlotMaxLine[3] = 400; this.SlotMaxLine[4] = 0; this.SlotMaxLine[5] = 0; this.SlotMaxLine[6] = 0; this.SlotMaxLine[7] = 0;

            // Per the field's comment, this starts the generator in RGB mode rather than YCbCr.
            this.RGBMode = true;
        }
    }
}
