/*
 * Shows the recipe of the data manager's selected menu item: a header with calories and main
 * macros, an expandable nutrition panel, an allergen list, and calorie-burn pages moved only by
 * arrow buttons. OnCreate calls LoadRecipeDetails, which needs a selected item and a connection
 * before it fills each section in turn; without a connection it shows a snackbar whose Retry runs
 * the load again. The nutrition panel's open state is stored in Settings.NutritionExpanded and
 * restored on the next load, while the allergen panel's state is not kept. _currentBurnActivity
 * tracks the shown page, and the two arrows' visibility acts as the bounds check for moving it.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using sohAPPy.Droid.Adapters;
using sohAPPy.Droid.Helpers;
using Android.Views;
using Android.Support.V7.App;
using sohAPPy.Shared;
using sohAPPy.Droid.Fragments;
using Java.Interop;
using sohAPPy.Droid.Controls;
using Android.Support.V4.View;
using Android.Support.V4.App;

namespace sohAPPy.Droid.Activities
{
    [Activity(Theme = "@style/AppTheme")]
    public class RecipeDetailsActivity : BaseActivity
    {
        /// <summary>
        /// Panel and arrow icon toggled by ShowOrHideNutritionInformation; both are looked up in
        /// PopulateNutritionInformation, so the toggle relies on that method having run.
        /// </summary>
        private LinearLayoutCompat _llNutritionInformation;
        private ImageView _ivNutritionPanelSwitcher;
        /// <summary>
        /// Same pairing for the allergen panel, toggled by ShowOrHideAllergensInformation.
        /// </summary>
        private LinearLayoutCompat _llAllergensInformation;
        private ImageView _ivAllergensPanelSwitcher;
        /// <summary>
        /// Swiping is turned off in PopulateCalBurns, so pages change only through SetCurrentItem
        /// in the arrow handlers.
        /// </summary>
        private NonSwipeableViewPager _viewPagerCalBurns;
        private SimpleViewPagerAdapter _calBurnsAdapter;
        /// <summary>
        /// Set in LoadRecipeDetails from the selected menu item and read by every Populate method.
        /// </summary>
        private Recipe _recipe;

        /// <summary>
        /// Their visibility is the state the swipe handlers check: a Gone arrow means there is no
        /// page in that direction.
        /// </summary>
        private ImageView _ivSwipeLeftArrow;
        private ImageView _ivSwipeRightArrow;

        /// <summary>
        /// Zero-based index of the page shown in _viewPagerCalBurns. It is reset to 0 in
        /// PopulateCalBurns and kept within 0..Count-1 by the arrow checks.
        /// </summary>
        private int _currentBurnActivity;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_recipe_details);
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.Toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "Recipe Details";
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            LoadRecipeDetails();

            // track recipe visit
            HockeyApp.Android.Metrics.MetricsManager.TrackEvent("Dish Details Page Opened");
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    // The Up arrow enabled in OnCreate closes this screen.
                    Finish();
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        private void LoadRecipeDetails()
        {
            // Without a selected menu item nothing is loaded, and the screen keeps the layout's
            // defaults.
            if (_dataManager.SelectedMenuItem == null)
                return;

            // The connection check comes before any view is filled. Retry calls this method again,
            // so both the item check and this check repeat.
            if (!HasInternetConnection)
            {
                ShowNoConnectionMessage(() => LoadRecipeDetails());
                return;
            }

            // The dialog is shown and hidden within this one call, since every step in between
            // runs synchronously on the UI thread.
            ShowBusyIndicator(this, "Loading Details...");

            // load details
            _recipe = _dataManager.SelectedMenuItem.Recipe;

            // basic
            PopulateHeaderDetails();

            // nutrition
            PopulateNutritionInformation();

            // When the recipe lists no allergens, the section keeps its layout visibility;
            // otherwise the list is bound and the section is made visible.
            if (_recipe.Allergens.Count > 0)
            {
                var allergensList = FindViewById<ListView>(Resource.Id.LVAllergenList);
                var allergenAdapter = new AllergenAdapter(this, _recipe.Allergens);
                allergensList.Adapter = allergenAdapter;

                FindViewById<LinearLayout>(Resource.Id.LLAllergens).Visibility = ViewStates.Visible;
            }

            // cal burns
            PopulateCalBurns();

            HideBusyIndicator();
        }

        /// <summary>
        /// Fills the header with the calorie count and five macro values. Each label and value is
        /// set in Roboto Regular, and values carry their unit, e.g. Carbs 30 shows as "30 g".
        /// </summary>
        private void PopulateHeaderDetails()
        {
            var tvName = FindViewById<TextView>(Resource.Id.TVName);
            tvName.Typeface = CustomFonts.RobotoRegular;
            tvName.Text = _recipe.Name;

            var tvCalLabel = FindViewById<TextView>(Resource.Id.TVCalLabel);
            tvCalLabel.Typeface = CustomFonts.RobotoRegular;
            tvCalLabel.Text = "CAL";

            var tvCal = FindViewById<TextView>(Resource.Id.TVCal);
            tvCal.Typeface = CustomFonts.RobotoRegular;
            // The calorie figure is a bare number, with "CAL" set in a separate label.
            tvCal.Text = string.Format("{0}", _recipe.Nutrition.Calories);

            var tvTotalFatLabel = FindViewById<TextView>(Resource.Id.TVTotalFatLabel);
            tvTotalFatLabel.Typeface = CustomFonts.RobotoRegular;
            tvTotalFatLabel.Text = "Total Fat:";
            var tvTotalFatValue = FindViewById<TextView>(Resource.Id.TVTotalFatValue);
            tvTotalFatValue.Typeface = CustomFonts.RobotoRegular;
            tvTotalFatValue.Text = string.Format("{0} g", _recipe.Nutrition.TotalFat);

            var tvSaturedFatLabel = FindViewById<TextView>(Resource.Id.TVSaturedFatLabel);
            tvSaturedFatLabel.Typeface = CustomFonts.RobotoRegular;
            tvSaturedFatLabel.Text = "Satured Fat:";
            var tvSaturedFatValue = FindViewById<TextView>(Resource.Id.TVSaturedFatValue);
            tvSaturedFatValue.Typeface = CustomFonts.RobotoRegular;
            tvSaturedFatValue.Text = string.Format("{0} g", _recipe.Nutrition.SaturatedFat);

            var tvCarbsLabel = FindViewById<TextView>(Resource.Id.TVCarbsLabel);
            tvCarbsLabel.Typeface = CustomFonts.RobotoRegular;
            tvCarbsLabel.Text = "Carbs:";
            var tvCarbsValue = FindViewById<TextView>(Resource.Id.TVCarbsValue);
            tvCarbsValue.Typeface = CustomFonts.RobotoRegular;
            tvCarbsValue.Text = string.Format("{0} g", _recipe.Nutrition.Carbs);

            var tvFiberLabel = FindViewById<TextView>(Resource.Id.TVFiberLabel);
            tvFiberLabel.Typeface = CustomFonts.RobotoRegular;
            tvFiberLabel.Text = "Fiber:";
            var tvFiberValue = FindViewById<TextView>(Resource.Id.TVFiberValue);
            tvFiberValue.Typeface = CustomFonts.RobotoRegular;
            tvFiberValue.Text = string.Format("{0} g", _recipe.Nutrition.Fiber);

            var tvProteinLabel = FindViewById<TextView>(Resource.Id.TVProteinLabel);
            tvProteinLabel.Typeface = CustomFonts.RobotoRegular;
            tvProteinLabel.Text = "Protein:";
            var tvProteinValue = FindViewById<TextView>(Resource.Id.TVProteinValue);
            tvProteinValue.Typeface = CustomFonts.RobotoRegular;
            tvProteinValue.Text = string.Format("{0} g", _recipe.Nutrition.Protein);
        }

        /// <summary>
        /// Fills the detailed nutrition table, which repeats the header's calories, fats, carbs,
        /// fiber and protein and adds trans fat, cholesterol, sodium, sugars, vitamins and
        /// minerals. It then wires up the two expandable panels and reveals the scroll view.
        /// </summary>
        private void PopulateNutritionInformation()
        {
            var tvSzCalories = FindViewById<TextView>(Resource.Id.TVSzCalories);
            tvSzCalories.Typeface = CustomFonts.RobotoRegular;
            tvSzCalories.Text = "Calories";
            var tvCalories = FindViewById<TextView>(Resource.Id.TVCalories);
            tvCalories.Typeface = CustomFonts.RobotoRegular;
            tvCalories.Text = string.Format("{0} cal", _recipe.Nutrition.Calories);

            var tvTotalFat = FindViewById<TextView>(Resource.Id.TVTotalFat);
            tvTotalFat.Typeface = CustomFonts.RobotoRegular;
            tvTotalFat.Text = "Total Fat";
            var tvValTotalFat = FindViewById<TextView>(Resource.Id.TVValTotalFat);
            tvValTotalFat.Typeface = CustomFonts.RobotoRegular;
            tvValTotalFat.Text = string.Format("{0} g", _recipe.Nutrition.TotalFat);

            var tvSaturatedFat = FindViewById<TextView>(Resource.Id.TVSaturatedFat);
            tvSaturatedFat.Typeface = CustomFonts.RobotoRegular;
            tvSaturatedFat.Text = "Saturated Fat";
            var tvValSaturatedFat = FindViewById<TextView>(Resource.Id.TVValSaturatedFat);
            tvValSaturatedFat.Typeface = CustomFonts.RobotoRegular;
            tvValSaturatedFat.Text = string.Format("{0} g", _recipe.Nutrition.SaturatedFat);

            var tvTransFat = FindViewById<TextView>(Resource.Id.TVTransFat);
            tvTransFat.Typeface = CustomFonts.RobotoRegular;
            tvTransFat.Text = "Trans Fat";
            var tvValTransFat = FindViewById<TextView>(Resource.Id.TVValTransFat);
            tvValTransFat.Typeface = CustomFonts.RobotoRegular;
            tvValTransFat.Text = string.Format("{0} g", _recipe.Nutrition.TransFat);

            var tvCholesterol = FindViewById<TextView>(Resource.Id.TVCholesterol);
            tvCholesterol.Typeface = CustomFonts.RobotoRegular;
            tvCholesterol.Text = "Cholesterol";
            var tvValCholesterol = FindViewById<TextView>(Resource.Id.TVValCholesterol);
            tvValCholesterol.Typeface = CustomFonts.RobotoRegular;
            // Cholesterol shows in milligrams, like sodium and the minerals.
            tvValCholesterol.Text = string.Format("{0} mg", _recipe.Nutrition.Cholesterol);

            var tvSodium = FindViewById<TextView>(Resource.Id.TVSodium);
            tvSodium.Typeface = CustomFonts.RobotoRegular;
            tvSodium.Text = "Sodium";
            var tvValSodium = FindViewById<TextView>(Resource.Id.TVValSodium);
            tvValSodium.Typeface = CustomFonts.RobotoRegular;
            tvValSodium.Text = string.Format("{0} mg", _recipe.Nutrition.Sodium);

            var tvCarbohydrates = FindViewById<TextView>(Resource.Id.TVCarbohydrates);
            tvCarbohydrates.Typeface = CustomFonts.RobotoRegular;
            tvCarbohydrates.Text = "Carbohydrate";
            var tvValCarbohydrates = FindViewById<TextView>(Resource.Id.TVValCarbohydrates);
            tvValCarbohydrates.Typeface = CustomFonts.RobotoRegular;
            tvValCarbohydrates.Text = string.Format("{0} g", _recipe.Nutrition.Carbs);

            var tvDietaryFiber = FindViewById<TextView>(Resource.Id.TVDietaryFiber);
            tvDietaryFiber.Typeface = CustomFonts.RobotoRegular;
            tvDietaryFiber.Text = "Dietary Fiber";
            var tvValDietaryFiber = FindViewById<TextView>(Resource.Id.TVValDietaryFiber);
            tvValDietaryFiber.Typeface = CustomFonts.RobotoRegular;
            tvValDietaryFiber.Text = string.Format("{0} g", _recipe.Nutrition.Fiber);

            var tvSugars = FindViewById<TextView>(Resource.Id.TVSugars);
            tvSugars.Typeface = CustomFonts.RobotoRegular;
            tvSugars.Text = "Sugars";
            var tvValSugars = FindViewById<TextView>(Resource.Id.TVValSugars);
            tvValSugars.Typeface = CustomFonts.RobotoRegular;
            tvValSugars.Text = string.Format("{0} g", _recipe.Nutrition.Sugars);

            var tvProtein = FindViewById<TextView>(Resource.Id.TVProtein);
            tvProtein.Typeface = CustomFonts.RobotoRegular;
            tvProtein.Text = "Protein";
            var tvValProtein = FindViewById<TextView>(Resource.Id.TVValProtein);
            tvValProtein.Typeface = CustomFonts.RobotoRegular;
            tvValProtein.Text = string.Format("{0} g", _recipe.Nutrition.Protein);

            var tvSzVitamin = FindViewById<TextView>(Resource.Id.TVSzVitamin);
            tvSzVitamin.Typeface = CustomFonts.RobotoRegular;
            tvSzVitamin.Text = "Vitamin A";
            var tvValVitamin = FindViewById<TextView>(Resource.Id.TVValVitamin);
            tvValVitamin.Typeface = CustomFonts.RobotoRegular;
            // Vitamin A is shown in IU, while vitamin C and the minerals are shown in mg.
            tvValVitamin.Text = string.Format("{0} IU", _recipe.Nutrition.VitaminIU);

            var tvSzVitaminC = FindViewById<TextView>(Resource.Id.TVVitaminC);
            tvSzVitaminC.Typeface = CustomFonts.RobotoRegular;
            tvSzVitaminC.Text = "Vitamin C";
            var tvValVitaminC = FindViewById<TextView>(Resource.Id.TVValVitaminC);
            tvValVitaminC.Typeface = CustomFonts.RobotoRegular;
            tvValVitaminC.Text = string.Format("{0} mg", _recipe.Nutrition.VitaminC);

            var tvCalcium = FindViewById<TextView>(Resource.Id.TVCalcium);
            tvCalcium.Typeface = CustomFonts.RobotoRegular;
            tvCalcium.Text = "Calcium";
            var tvValCalcium = FindViewById<TextView>(Resource.Id.TVValCalcium);
            tvValCalcium.Typeface = CustomFonts.RobotoRegular;
            tvValCalcium.Text = string.Format("{0} mg", _recipe.Nutrition.Calcium);

            var tvIron = FindViewById<TextView>(Resource.Id.TVIron);
            tvIron.Typeface = CustomFonts.RobotoRegular;
            tvIron.Text = "Iron";
            var tvValIron = FindViewById<TextView>(Resource.Id.TVValIron);
            tvValIron.Typeface = CustomFonts.RobotoRegular;
            tvValIron.Text = string.Format("{0} mg", _recipe.Nutrition.Iron);

            FindViewById<TextView>(Resource.Id.TVNutritionInformation).Typeface = CustomFonts.RobotoRegular;
            FindViewById<TextView>(Resource.Id.TVAllergens).Typeface = CustomFonts.RobotoRegular;

            // Looked up here rather than in OnCreate, so the toggle handlers work only after this
            // method has run.
            _llNutritionInformation = FindViewById<LinearLayoutCompat>(Resource.Id.LLNutritionInformation);
            _ivNutritionPanelSwitcher = FindViewById<ImageView>(Resource.Id.IVNutritionInformation);

            _llAllergensInformation = FindViewById<LinearLayoutCompat>(Resource.Id.LLAllergensInformation);
            _ivAllergensPanelSwitcher = FindViewById<ImageView>(Resource.Id.IVAllergensInformation);

            var scrollView = FindViewById<ScrollView>(Resource.Id.SVRecipeDetails);
            // The scroll view holding all details becomes visible only here, after the nutrition
            // values are filled.
            scrollView.Visibility = ViewStates.Visible;

            // Restores the open state saved by the last toggle. When it is false, the panel and
            // icon keep their layout defaults.
            if (Settings.NutritionExpanded)
            {
                _ivNutritionPanelSwitcher.SetImageResource(Resource.Drawable.ic_arrow_up_24dp);
                _llNutritionInformation.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Builds one CalBurnFragment per entry in _dataManager.CaloryBurn, passing each the
        /// current recipe and tagging it with the entry's Id as a string.
        /// </summary>
        private void PopulateCalBurns()
        {
            _viewPagerCalBurns = FindViewById<NonSwipeableViewPager>(Resource.Id.VPCalorieBurnPages);

            var activities = _dataManager.CaloryBurn;

            _calBurnsAdapter = new SimpleViewPagerAdapter(SupportFragmentManager);
            foreach (var activity in activities)
                _calBurnsAdapter.AddFragment(CalBurnFragment.newInstance(this, activity, _recipe), activity.Id.ToString());

            _viewPagerCalBurns.Adapter = _calBurnsAdapter;
            // With paging off, users can move between pages only with the arrow buttons.
            _viewPagerCalBurns.SetPagingEnabled(false);

            // The left arrow's visibility is not set here, so its starting state comes from the
            // layout.
            _ivSwipeLeftArrow = FindViewById<ImageView>(Resource.Id.IVLeftArrow);

            _ivSwipeRightArrow = FindViewById<ImageView>(Resource.Id.IVRightArrow);
            // Right arrow is shown only when there is a next page.
            _ivSwipeRightArrow.Visibility = _calBurnsAdapter.Count > 1 ? ViewStates.Visible : ViewStates.Gone;

            // Starts at the first page, which matches the pager's initial item.
            _currentBurnActivity = 0;
        }

        [Export("showOrHideNutritionInformation")]
        public void ShowOrHideNutritionInformation(View v)
        {
            // The new state is written to Settings.NutritionExpanded, so the next recipe opened
            // shows the panel the same way.
            if (_llNutritionInformation.Visibility == ViewStates.Visible)
            {
                _ivNutritionPanelSwitcher.SetImageResource(Resource.Drawable.ic_arrow_down_24dp);
                _llNutritionInformation.Visibility = ViewStates.Gone;
                Settings.NutritionExpanded = false;
            }
            else
            {
                _ivNutritionPanelSwitcher.SetImageResource(Resource.Drawable.ic_arrow_up_24dp);
                _llNutritionInformation.Visibility = ViewStates.Visible;
                Settings.NutritionExpanded = true;
            }
        }

        [Export("showOrHideAllergensInformation")]
        public void ShowOrHideAllergensInformation(View v)
        {
            // Unlike the nutrition panel, this state is not saved, so each load starts from the
            // layout's default.
            if (_llAllergensInformation.Visibility == ViewStates.Visible)
            {
                _ivAllergensPanelSwitcher.SetImageResource(Resource.Drawable.ic_arrow_down_24dp);
                _llAllergensInformation.Visibility = ViewStates.Gone;
            }
            else
            {
                _ivAllergensPanelSwitcher.SetImageResource(Resource.Drawable.ic_arrow_up_24dp);
                _llAllergensInformation.Visibility = ViewStates.Visible;
            }
        }

        [Export("swipeBurnActivityLeft")]
        public void SwipeBurnActivityLeft(View v)
        {
            // Example with three pages: from index 1, a tap shows the right arrow, moves to 0 and
            // hides the left arrow, so any further tap returns here with no change.
            if (_ivSwipeLeftArrow.Visibility == ViewStates.Gone)
                return;

            // After moving left there is always a page to the right, so the right arrow is shown.
            _ivSwipeRightArrow.Visibility = ViewStates.Visible;

            _currentBurnActivity--;

            // Passing true animates the move to the new page.
            _viewPagerCalBurns.SetCurrentItem(_currentBurnActivity, true);

            if (_currentBurnActivity == 0)
            {
                _ivSwipeLeftArrow.Visibility = ViewStates.Gone;
            }
        }

        [Export("swipeBurnActivityRight")]
        public void SwipeBurnActivityRight(View v)
        {
            // Example with three pages: from 0 a tap goes to 1, and from 1 to 2. Because 2 equals
            // Count - 1, the right arrow is then hidden and further taps return here.
            if (_ivSwipeRightArrow.Visibility == ViewStates.Gone)
                return;

            // After moving right there is always a page to the left, so the left arrow is shown.
            _ivSwipeLeftArrow.Visibility = ViewStates.Visible;

            _currentBurnActivity++;

            _viewPagerCalBurns.SetCurrentItem(_currentBurnActivity, true);

            if (_currentBurnActivity == _calBurnsAdapter.Count - 1)
            {
                _ivSwipeRightArrow.Visibility = ViewStates.Gone;
            }
        }
    }
}
