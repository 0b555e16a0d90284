/*
 * Confirms the school chosen on the search screen. It shows the data manager's selected school
 * with its photo, name and address. The tip text and button labels depend on the registration
 * state, the parent flag, and how many schools a parent has saved compared with the number of
 * children. The complete button leads through GoToMenu to FinishRegistration, which marks
 * registration done, opens the main screen and finishes the task's other activities. The add-more
 * button and Home close only this screen.
 */
using System.Linq;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Java.Interop;
using sohAPPy.Droid.Fragments;
using Settings = sohAPPy.Shared.Settings;
using Koush;

namespace sohAPPy.Droid.Activities
{

    [Activity(Theme = "@style/AppImageInToolbarTheme")]
    public class SchoolSelectedActivity : BaseActivity
    {
        private TextView _tvSchoolTitle;
        private TextView _tvSchoolAddress;
        private TextView _tvSuccessTip;
        private Button _btnComplete;
        private Button _btnAddOneMoreSchool;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SchoolSelected);

            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbarHeader);
            SetSupportActionBar(toolbar);

            SupportActionBar.Title = "";
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            SetupStyles();
            PopulateDetails();
        }

        /// <summary>
        /// Detaches both handlers that the complete button might hold before the activity is torn
        /// down.
        /// </summary>
        protected override void OnDestroy()
        {
            _btnComplete.Click -= ShowSuccessPopup;
            _btnComplete.Click -= GoToMenu;
            base.OnDestroy();
        }

        private void SetupStyles()
        {
            _tvSchoolTitle = FindViewById<TextView>(Resource.Id.tv_school_selected_title);
            _tvSchoolTitle.Typeface = Helpers.CustomFonts.RobotoRegular;

            _tvSchoolAddress = FindViewById<TextView>(Resource.Id.tv_school_selected_address);
            _tvSchoolAddress.Typeface = Helpers.CustomFonts.RobotoRegular;

            _tvSuccessTip = FindViewById<TextView>(Resource.Id.tv_school_selected_school);
            _tvSuccessTip.Typeface = Helpers.CustomFonts.RobotoRegular;

            _btnComplete = FindViewById<Button>(Resource.Id.btn_school_selected_complete);
            _btnComplete.Typeface = Helpers.CustomFonts.RobotoMedium;

            _btnAddOneMoreSchool = FindViewById<Button>(Resource.Id.btn_school_selected_add_more);
            _btnAddOneMoreSchool.Typeface = Helpers.CustomFonts.RobotoMedium;
        }

        /// <summary>
        /// Needs _dataManager.SelectedSchool to be set; the search screen sets it before opening
        /// this one.
        /// </summary>
        private void PopulateDetails()
        {
            var imageHeader = FindViewById<ImageView>(Resource.Id.image_school_selected);

            // The photo is loaded from its URL only when one exists, with the placeholder drawable
            // passed as the fallback; otherwise the layout's image stays.
            if (_dataManager.SelectedSchool.Photo != null &&
                !string.IsNullOrWhiteSpace(_dataManager.SelectedSchool.Photo.Url))
            {
                UrlImageViewHelper.SetUrlDrawable(imageHeader,
                    _dataManager.SelectedSchool.Photo.Url,
                    Resource.Drawable.placeholder);
            }

            _tvSchoolTitle.Text = _dataManager.SelectedSchool.Name;
            // Formats "address, city, state". With no state the abbreviation is empty, so the text
            // ends in a comma and a space, as in "1 Main St, Springfield, ".
            _tvSchoolAddress.Text = string.Format("{0}, {1}, {2}", _dataManager.SelectedSchool.Address, _dataManager.SelectedSchool.City, _dataManager.SelectedSchool.State?.Abbreviation ?? "");

            // After registration the texts say a school was added or changed; during registration
            // they say a school was selected. Both paths attach GoToMenu to the complete button.
            if (Settings.RegistrationCompleted)
            {
                if (Settings.UserIsParent)
                {
                    // Example: with UserChildCount 3 and two saved schools, the tip reads "School
                    // for child 2 setup", the add-more button shows and the complete button reads
                    // "Finished adding". With one or zero saved schools the tip is "School for
                    // first child setup"; with three or more, a parent sees "School added" and
                    // "Done".
                    int childrenAdded = GetAddedSchoolsCount();

                    if (childrenAdded < Settings.UserChildCount)
                    {
                        _tvSuccessTip.Text = childrenAdded > 1
                            ? $"School for child {childrenAdded} setup"
                            : "School for first child setup";
                        _btnAddOneMoreSchool.Visibility = ViewStates.Visible;
                        _btnComplete.Text = "Finished adding";
                    }
                    else
                    {
                        _tvSuccessTip.Text = "School added";
                        _btnComplete.Text = "Done";
                    }
                }
                else
                {
                    _tvSuccessTip.Text = "School changed";
                    _btnComplete.Text = "Done";
                }

                _btnComplete.Click += GoToMenu;
                // Returning here stops the registration-time texts below from overwriting these
                // and stops GoToMenu from being attached a second time.
                return;
            }

            if (Settings.UserIsParent)
            {
                int childrenAdded = GetAddedSchoolsCount();

                if (childrenAdded < Settings.UserChildCount)
                {
                    _tvSuccessTip.Text = childrenAdded > 1
                        ? $"School for child {childrenAdded} setup"
                        : "School for first child setup";
                    _btnAddOneMoreSchool.Visibility = ViewStates.Visible;
                    _btnComplete.Text = "Finished adding";
                }
                else
                {
                    _tvSuccessTip.Text = "You have selected";
                    _btnComplete.Text = "Done";
                }
            }
            else
            {
                _tvSuccessTip.Text = "You have selected";
                _btnComplete.Text = "Done";
            }

            _btnComplete.Click += GoToMenu;
        }

        /// <summary>
        /// Counts the parent's saved schools, treating a null list as zero; the tips above compare
        /// this count with UserChildCount.
        /// </summary>
        private int GetAddedSchoolsCount()
        {
            int childrenAdded = 0;
            if (_dataManager.UserSchools != null)
                {
                    childrenAdded = _dataManager.UserSchools.Count();
                }
            return childrenAdded;
        }

        /// <summary>
        /// For parents the data manager's selected school is cleared before leaving; students keep
        /// theirs.
        /// </summary>
        private void GoToMenu(object sender, System.EventArgs e)
        {
            if (Settings.UserIsParent)
            {
                _dataManager.SelectedSchool = null;
            }
            FinishRegistration();
        }

        /// <summary>
        /// Removes any earlier dialog with the same tag and puts the transaction on the back stack
        /// before showing the dialog fragment.
        /// </summary>
        private void ShowSuccessPopup(object sender, System.EventArgs e)
        {
           var transaction = FragmentManager.BeginTransaction();
            var prev = FragmentManager.FindFragmentByTag("dialogSetupCompleted");

            if (prev != null)
            {
                transaction.Remove(prev);
            }

            transaction.AddToBackStack(null);
            // Create and show the dialog.
            SimpleDialogFragment.NewInstance("Setup Completed", "Lorem ipsum dolor sit amet, consectetuer adipiscing elit.", "Finish")
                .Show(transaction, "dialogSetupCompleted");
        }

        public void FinishRegistration()
        {
            // The flag is set before MainActivity starts, so later launches of the splash screen
            // go straight to the main screen.
            Settings.RegistrationCompleted = true;

            StartActivity(typeof (MainActivity));

            // FinishAffinity closes this activity and the ones beneath it with the same affinity,
            // leaving only the main screen.
            ActivityCompat.FinishAffinity(this);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int id = item.ItemId;

            if (id == Android.Resource.Id.Home)
            {
                this.Finish();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        [Export("addOneMoreSchool")]
        public void AddOneMoreSchool(View v)
        {
            // Only finishes, which returns to the screen beneath this one, where another school
            // can be picked.
            Finish();
        }
    }
}
