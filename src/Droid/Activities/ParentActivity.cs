/*
 * Collects a parent's number of children from a spinner filled from the numbers array resource. It
 * stores that count, together with the parent flag, in shared settings and then opens the school
 * search. The forward handler validates first and navigates only when CheckInfo returns true; the
 * back handler just closes the screen.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace sohAPPy.Droid.Activities
{
    [Activity(Theme = "@style/AppTheme")]
    public class ParentActivity : BaseActivity
    {
        Spinner _spinnerNumberOfKids;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Parent);
            SetupStyles();
            _spinnerNumberOfKids = FindViewById<Spinner>(Resource.Id.spinnerNumberKids);

            // The spinner entries come from the numbers array resource, with separate layouts for
            // the closed item and the drop-down rows.
            var adapter = ArrayAdapter.CreateFromResource(this, Resource.Array.numbers, Resource.Layout.spinner_item);
            adapter.SetDropDownViewResource(Resource.Layout.spinner_dropdown_item);

            _spinnerNumberOfKids.Adapter = adapter;
        }

        private void SetupStyles()
        {
            FindViewById<TextView>(Resource.Id.tv_main_title).Typeface = Helpers.CustomFonts.RobotoRegular;
            FindViewById<TextView>(Resource.Id.tv_main_subtitle).Typeface = Helpers.CustomFonts.RobotoRegular;
            FindViewById<TextView>(Resource.Id.tv_number_kids).Typeface = Helpers.CustomFonts.RobotoMedium;
            FindViewById<TextView>(Resource.Id.tv_number_of_kids).Typeface = Helpers.CustomFonts.RobotoMedium;
        }

        /// <summary>
        /// Returns false, with a toast, when the first spinner entry is still selected, since that
        /// entry counts as no choice.
        /// </summary>
        private bool CheckInfo()
        {
            if (_spinnerNumberOfKids.SelectedItemPosition == 0)
            {
                var textToast = "Enter number of children in school";

                ShowToastMessage(this, textToast);

                return false;
            }

            try
            {
                Shared.Settings.UserIsParent = true;
                // The selected item's text is parsed as an integer: an item reading "3" sets
                // UserChildCount to 3.
                Shared.Settings.UserChildCount =
                    Int32.Parse(_spinnerNumberOfKids.GetItemAtPosition(_spinnerNumberOfKids.SelectedItemPosition)
                        .ToString());

                ShowToastMessage(this, "Successfully saved");
            }
            catch (Exception)
            {
                ShowToastMessage(this, "Something went wrong");
            }

            return true;
        }

        [Export("goBack")]
        public void GoBack(View v)
        {
            Finish();
        }

        [Export("goForward")]
        public void GoForward(View v)
        {
            // Exported for the layout's click handler; the school search opens only after
            // CheckInfo has accepted the count.
            if (CheckInfo())
            {
                StartActivity(typeof (SchoolSearchActivity));
            }
        }
    }
}
