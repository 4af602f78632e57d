/*
 * Holds the settings of an analyzer card: the row range, mode, input, selected tab and display
 * toggles for the plot and the R, G and B channels. The constructor sets the values a new instance
 * starts with. Each property is a plain field-backed get/set with no validation and no change
 * notification, so whatever a caller assigns is kept as is.
 */
using LORREVEX.Framework.Options;
using LORREVEX.Framework;
using System.Xml.Serialization;

namespace LORREVEX.Options
{
    public class AnalyzerParameter : CardParameter
    {


        /// <summary>
        /// Every flag and number is set explicitly here, so a new instance never depends on the
        /// field defaults of the language.
        /// </summary>
        public AnalyzerParameter()
        {
            TabControlSelectedIndex = 0;
            // The default row range runs from 0 to 624. Nothing in this class checks that StartRow
            // stays at or below StopRow.
            StopRow = 624;
            StartRow = 0;
            Mode = 0;
            Input=0;
            // CardName and DefaultName start out identical.
            CardName = "Analyzer";
            DefaultName = "Analyzer";

            ShowBoxes = false;
            ShowGrid = true;
            ShowScales = true;

            ShowLegend = true;
            ShowStairs = true;
            AllChannelsInOneGraph = false;

            ShowR = true;
            ShowG = true;
            ShowB = true;

            // RGBMode defaults to on, together with all three channel toggles.
            RGBMode = true;
        }

        /// <summary>
        /// Mode and Input are bare integers with no range enforced here; any value set is stored.
        /// </summary>
        int mode;
        public int Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        /// <summary>
        /// The row bounds are decimals, unlike the other numeric settings here.
        /// </summary>
        decimal startRow;
        public decimal StartRow
        {
            get { return startRow; }
            set { startRow = value; }
        }
        decimal stopRow;
        public decimal StopRow
        {
            get { return stopRow; }
            set { stopRow = value; }
        }

        int tabControlSelectedIndex;
        public int TabControlSelectedIndex
        {
            get { return tabControlSelectedIndex; }
            set { tabControlSelectedIndex = value; }
        }

        bool showBoxes;
        public bool ShowBoxes
        {
            get { return showBoxes; }
            set { showBoxes = value; }
        }

        bool showGrid;
        public bool ShowGrid
        {
            get { return showGrid; }
            set { showGrid = value; }
        }

        bool showScales;
        public bool ShowScales
        {
            get { return showScales; }
            set { showScales = value; }
        }

        bool showLegend;
        public bool ShowLegend
        {
            get { return showLegend; }
            set { showLegend = value; }
        }

        bool showStairs;
        public bool ShowStairs
        {
            get { return showStairs; }
            set { showStairs = value; }
        }

        bool allChannelsInOneGraph;
        public bool AllChannelsInOneGraph
        {
            get { return allChannelsInOneGraph; }
            set { allChannelsInOneGraph = value; }
        }

        int input;
        public int Input 
        {
            get { return input; }
            set { input = value; }
        }

        bool showR;
        public bool ShowR
        {
            get { return showR; }
            set { showR = value; }
        }

        bool showG;
        public bool ShowG
        {
            get { return showG; }
            set { showG = value; }
        }

        bool showB;
        public bool ShowB
        {
            get { return showB; }
            set { showB = value; }
        }

        bool rGBMode;
        public bool RGBMode
        {
            get { return rGBMode; }
            set { rGBMode = value; }
        }
    }
}
