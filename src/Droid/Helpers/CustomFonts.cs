/*
 * Loads the two Roboto typefaces from the app's Fonts assets once, in the static constructor on
 * first use of either property, and shares them across all views.
 */
using Android.App;
using Android.Graphics;

namespace sohAPPy.Droid.Helpers
{
    public static class CustomFonts
    {
        static CustomFonts()
        {
            RobotoRegular = Typeface.CreateFromAsset(Application.Context.Assets, "Fonts/Roboto-Regular.ttf");
            RobotoMedium = Typeface.CreateFromAsset(Application.Context.Assets, "Fonts/Roboto-Medium.ttf");
        }

        public static Typeface RobotoRegular { get; private set; }

        public static Typeface RobotoMedium { get; private set; }
    }
}
