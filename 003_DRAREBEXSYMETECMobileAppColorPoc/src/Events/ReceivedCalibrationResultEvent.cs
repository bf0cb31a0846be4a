/*
 * Message reporting whether a calibration succeeded, along with a message text.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Events
{
    public class ReceivedCalibrationResultEvent
    {
        public bool DidSucceed { get; set; }
        public string Message { get; set; }

        public ReceivedCalibrationResultEvent(bool didSucceed, string message)
        {
            DidSucceed = didSucceed;
            Message = message;
        }
    }
}
