using LORREVEX.Framework.Forms;
using LORREVEX.Framework.Logger;
using LORREVEX.Options;

namespace LORREVEX.Forms
{
    public class Analyzer : Card
    {
        public Analyzer(Logger logger, Trace trace, AnalyzerParameter analyzerParameter, Communication communication)
            : base(logger, trace, "Analyzer", analyzerParameter)
        {
        }
    }
}
