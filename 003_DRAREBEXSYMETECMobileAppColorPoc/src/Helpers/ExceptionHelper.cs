/*
 * Reports a caught exception to App Center Crashes, with properties naming where it happened, its
 * message, its inner exception and an optional note.
 */
using Microsoft.AppCenter.Crashes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using System.Collections.Generic;
using System;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers
{
    public static class ExceptionHelper
    {
        public static void TrackAppCenterError(Exception ex, string where, string additionalMessage = null)
        {
            // The inner exception and optional note entries hold null when they are absent.
            Crashes.TrackError(ex, new Dictionary<string, string>
            {
                { ExceptionConstants.WHERE, where },
                { ExceptionConstants.MESSAGE, ex.Message },
                { ExceptionConstants.INNER_EXCEPTION, ex.InnerException?.ToString() },
                { ExceptionConstants.OPTIONAL_MESSAGE, additionalMessage }
            });
        }
    }
}
