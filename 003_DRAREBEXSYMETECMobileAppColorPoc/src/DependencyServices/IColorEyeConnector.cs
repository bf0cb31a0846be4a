/*
 * Platform contract for a separate color-capture screen that callers initiate, present and
 * dismiss. Extracted colors arrive as the same ReceivedBluetoothMeasurementEvent type the
 * Bluetooth connector uses, and close and error events are also raised.
 */
using System;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Events;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.DependencyServices
{
    public interface IColorEyeConnector
    {
        void Initiate();

        void Dismiss();

        void PresentViewController();

        event EventHandler<ReceivedBluetoothMeasurementEvent> OnExtractedColorEvent;

        event EventHandler<EventArgs> OnCloseWindow;

        event EventHandler<ReceivedBluetoothError> OnReceivedBluetoothError;

        void ReceivedBluetoothErrorEvent(object sender, ReceivedBluetoothError e);
    }
}
