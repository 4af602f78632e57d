/*
 * A script type whose VideoAnalyzer property casts the inherited Interface to
 * VideoAnalyzerInterface.
 */
using System.Runtime.InteropServices;
using LORREVEX;
using LORREVEX.Framework;
using LORREVEX.Framework.Interface;
using LORREVEX.VIDEOANALYZER;

namespace LORREVEX.VIDEOANALYZER
{
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
  public class VideoAnalyzerScript : Script
	{
    public VideoAnalyzerInterface VideoAnalyzer
		{
			get
			{
        return (VideoAnalyzerInterface)Interface;
			}
		}
	}
}
