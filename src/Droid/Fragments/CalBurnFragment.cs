/*
 * Shows how long one burn activity takes to work off a recipe's calories. newInstance stores both
 * objects as JSON in the arguments, and OnCreate rebuilds them from there. OnCreateView inflates
 * the preview, looks up the activity's drawable by name, and writes the activity name followed by
 * the time from GetTimeToBurnCalories.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using sohAPPy.Shared;
using sohAPPy.Droid.Helpers;
using System;
using Newtonsoft.Json;

namespace sohAPPy.Droid.Fragments
{
    public class CalBurnFragment : Fragment
    {
        Context _context;
        BurnActivity _burnActivity;
        Recipe _recipe;

        /// <summary>
        /// The activity and recipe are also kept in the arguments bundle, and the context is the
        /// fragment's activity, so a fragment recreated by the system has them again.
        /// </summary>
        public static CalBurnFragment newInstance(Context context, BurnActivity burnActivity, Recipe recipe)
        {
            CalBurnFragment fragment = new CalBurnFragment();
            fragment._context = context;
            fragment._burnActivity = burnActivity;
            fragment._recipe = recipe;
            fragment.Arguments = new Bundle();
            fragment.Arguments.PutString("burnActivity", JsonConvert.SerializeObject(burnActivity));
            fragment.Arguments.PutString("recipe", JsonConvert.SerializeObject(recipe));

            return fragment;
        }

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			_context = Activity;
			// These deserialized objects replace the ones newInstance assigned, so the view is
			// always built from the bundle's copies.
			_burnActivity = JsonConvert.DeserializeObject<BurnActivity>(Arguments.GetString("burnActivity"));
			_recipe = JsonConvert.DeserializeObject<Recipe>(Arguments.GetString("recipe"));
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.calburn_preview, container, false);

            // Set burn activity image
            ImageView ivBurnActivity = view.FindViewById<ImageView>(Resource.Id.ivBurnActivity);
            var imageName = _burnActivity.ImageOn;
            // The image file name without ".png" is looked up as a drawable of this package;
            // GetIdentifier returns 0 when no drawable has that name.
            int resID = _context.Resources.GetIdentifier(_context.PackageName + ":drawable/" + imageName.Replace(".png", ""), null, _context.PackageName);
            ivBurnActivity.SetImageResource(resID);

            // Set time needed
            TextView tvBurnActivity = view.FindViewById<TextView>(Resource.Id.tvBurnActivity);
            tvBurnActivity.Typeface = CustomFonts.RobotoRegular;
            string burnActivityName = _burnActivity.Activity;

            tvBurnActivity.Text = string.Format("{0}{1} to burn it.", burnActivityName, GetTimeToBurnCalories());
            return view;
        }

        /// <summary>
        /// Builds the time text from the recipe's calorie string. A value such as "450.5" fails int
        /// parsing, so only the part before the first dot is parsed, giving 450. A null nutrition
        /// or calorie value throws inside the try and leaves calories at 0, which gives "00min".
        /// </summary>
        string GetTimeToBurnCalories()
        {
            int calories = 0;

            try
            {
                if (int.TryParse(_recipe.Nutrition.Calories, out calories) == false)// workaround
                {
                    Console.WriteLine("Parse failed, splitting string");
                    int.TryParse(_recipe.Nutrition.Calories.Split('.')[0], out calories);
                }
            }
            catch(Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
            // The rounded quotient is treated as a number of seconds. For example, 4500 becomes 1
            // h 15 min and is shown as "01h 15min", while 225 becomes "03min" because the seconds
            // are dropped.
            double r = Math.Round(calories / _burnActivity.SecPerCalory);
            TimeSpan t = TimeSpan.FromSeconds(r);

            string resultAnswer = string.Empty;
            if (r >= 3600)
            {
                resultAnswer = t.ToString(@"hh") + "h " + t.ToString(@"mm") + "min";
            }
            else
            {
                resultAnswer = t.ToString(@"mm") + "min";
            }

            return resultAnswer;
        }
    }
}
