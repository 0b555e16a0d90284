/*
 * Makes the HockeyApp crash manager upload crash reports automatically.
 */
using HockeyApp.Android;

namespace sohAPPy.Droid
{
	class CustomCrushManagerListener : CrashManagerListener
	{
		public override bool ShouldAutoUploadCrashes()
		{
			return true;
		}
	}
}
