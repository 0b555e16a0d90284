/*
 * Shows the allergens from the data manager in a grid. Tapping one flips its Have flag, redraws
 * the grid and saves the allergy data straight away. The Up button closes the activity.
 */
using Android.App;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Widget;
using sohAPPy.Droid.Adapters;
using sohAPPy.Droid.Helpers;
using sohAPPy.Shared;
using PRAPinnedListView;
using Java.Interop;
using Android.Views;


namespace sohAPPy.Droid.Activities
{
    [Activity(Theme = "@style/AppTheme")]
    public class MyAllergiesActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_my_allergies);
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.Toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "Allergies";
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            LoadData();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // The Up arrow, enabled in OnCreate, finishes this activity and returns to the one
                // beneath it.
                case Android.Resource.Id.Home:
                    Finish();
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }
        private void LoadData()
        {
            var allergens = _dataManager.LoadAllergies();

            var allergensGrid = FindViewById<GridView>(Resource.Id.GridViewMyAllergies);
            var allergenAdapter = new AllergyGridAdapter(this, allergens);
            allergensGrid.Adapter = allergenAdapter;

            // Each tap flips the adapter's own entry at that position, e.g. Have false becomes
            // true. NotifyDataSetChanged then redraws the cells, and SaveAllergies stores the
            // change on every tap rather than when the activity closes.
            allergensGrid.ItemClick += (sender, e) =>
            {
                var allergen = allergenAdapter.Items[e.Position];
                allergen.Have = !allergen.Have;
                allergenAdapter.NotifyDataSetChanged();
                _dataManager.SaveAllergies();
            };
        }
    }
}
