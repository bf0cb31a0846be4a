using System;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers
{
	/// <summary>
	/// Tracks the user's session: it starts when first used and lasts SessionDuration; clearing
	/// the profile ends it, so the next use starts a new one.
	/// </summary>
	public class SessionHelper
	{
		public static SessionHelper Instance { get; } = new SessionHelper();

		public TimeSpan SessionDuration { get; set; }

		DateTime _sessionStart = DateTime.Now;

		public void EndTrackSession()
		{
			_sessionStart = DateTime.Now;
		}
	}
}
