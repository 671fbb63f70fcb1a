/*
 * Collects the vertical lines and beams of a wall frame for free vertical nogging. It works on
 * either the current frame or a main frame looked up from the host, and always uses the nogging
 * settings stored on the current frame.
 */
using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses;
using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using ObveVex.Revit.FramingExtensions4D.Classes.Services.GetFrameElement;
using ObveVex.Revit.FramingExtensions4D.Classes.Services.GetFrameElement.FetchSettings;
using System.Collections.Generic;



namespace ObveVex.Revit.FramingExtensions4D.Classes.Framing.Nogging
{
    public class VerticalFreeNoggingCalculator
    {

        private readonly FramingHost _frameHost;
        private readonly TotalFrame _frame;
        private TwoArrayNoggingsManager _twoArrayManager;
       

        public VerticalFreeNoggingCalculator(FramingHost frameHost, TotalFrame frame)
        {
            _frameHost = frameHost;
            _frame = frame;
          
        }

        /// <summary>
        /// Returns an empty list when no main frame is found, when the stored settings are not
        /// VerticalFreeNogingInfo, or when any step throws, because the catch discards the
        /// exception.
        /// </summary>
        public List<LineBeamAndSegmentUID> GetMainFrameLines(bool isByCurrentFrame)
        {
            var result= new List<LineBeamAndSegmentUID>();
            try
            {
               
                TotalFrame mainFrameWall;
                if (isByCurrentFrame)
                {
                    mainFrameWall = _frame;
                }
                else
                {
                    // A null result here skips the fetch below and leaves the list empty.
                    mainFrameWall = TotalFrameUtils.GetMainFrameForAlignWithMainFrame(_frameHost, _frame);
                }

                if (mainFrameWall != null)
                {
                    if (_frame.VerticalFreeNoggingManager.Settings.Settings is VerticalFreeNogingInfo data)
                    {
                        FetchVerticalLinesAndBeamsSettings settings = data.Settings;
                        // The stored DontTakeBuildInPlace value is overridden to false before
                        // every fetch.
                        settings.OpeningSettings.DontTakeBuildInPlace = false;
                        result = TotalFrameUtils.GetVerticalLinesAndBeams(mainFrameWall, _frameHost.Document, null, settings, true);
                    }
                }
            }
            catch { }
            return result;
        }

    }
}
