/*
 * Groups the option sets under OptionsData: one communication settings object plus the analyzer
 * and generator card parameters. The constructor creates all three, so a new instance has each
 * group non-null with its own defaults. The setters allow any group to be replaced later,
 * including with null.
 */
using LORREVEX.Framework.Options;

namespace LORREVEX.Options
{
    public class VideoAnalyzerOptionsData : OptionsData
    {
        private CommunicationOptions _CommunicationOptions;
        private AnalyzerParameter _AnalyzerParameter;
        private GeneratorParameter _GeneratorParameter;

        public CommunicationOptions CommunicationOptions
        {
            get { return _CommunicationOptions; }
            set { _CommunicationOptions = value; }
        }

        public AnalyzerParameter AnalyzerParameter
        {
            get { return _AnalyzerParameter; }
            set { _AnalyzerParameter = value; }
        }

        public GeneratorParameter GeneratorParameter
        {
            get { return _GeneratorParameter; }
            set { _GeneratorParameter = value; }
        }

        public VideoAnalyzerOptionsData()
        {
            //General options
            this.CommunicationOptions = new CommunicationOptions();

            //Cards options
            this.AnalyzerParameter = new AnalyzerParameter();
            this.GeneratorParameter = new GeneratorParameter();
        }  
    }
}
