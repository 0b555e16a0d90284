using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Views;
using Android.Support.V4.View;
using Android.Widget;
using AndroidStandIn;
using Newtonsoft.Json;
using PRAPinnedListView;
using Plugin.Connectivity;
using sohAPPy.Droid;
using sohAPPy.Droid.Activities;
using sohAPPy.Droid.Adapters;
using sohAPPy.Droid.Fragments;
using sohAPPy.Shared;
using Xunit;

namespace sohAPPy.Tests
{
    /// <summary>
    /// Jobs 6 (the menu tab), 7 (a dish's details) and 10 (My Allergies), run as the device runs them.
    /// </summary>
    public class MenuTests
    {
        /// <summary>A registered user of the given API schools (and allergies), the app launched.</summary>
        static void Start(bool parent, int[] schoolIds, params string[] allergies)
        {
            var dm = TestApp.NewDataManager();
            var all = dm.GetAllSchools().Result;
            Settings.DisclaimerAccepted = true;
            Settings.RegistrationCompleted = true;
            Settings.UserIsParent = parent;
            Settings.UserChildCount = schoolIds.Length;
            dm.UserSchools = schoolIds.Select(id => all.Single(s => s.SchoolId == id)).ToList();
            dm.SaveSchools();
            foreach (var allergy in dm.LoadAllergies().Where(a => allergies.Contains(a.Name)))
                allergy.Have = true;
            dm.SaveAllergies();
            TestApp.Launch();
        }

        static T View<T>(int id) where T : View
        {
            T view = null;
            Host.Run(() => view = Host.Current.FindViewById<T>(id));
            return view;
        }

        static string Text(int id) { return View<TextView>(id).Text; }

        static bool Shown(int id) { return View<View>(id).Visibility == ViewStates.Visible; }

        /// <summary>Row n of a shown list as the device prints it, its lines joined.</summary>
        static string Row(string list, int n)
        {
            var lines = Host.Describe().Split('\n').Select(l => l.TrimEnd()).ToList();
            var at = lines.FindIndex(l => l.TrimStart().StartsWith(list + " "));
            Assert.True(at >= 0, list + " not on screen");
            var indent = lines[at].Length - lines[at].TrimStart().Length;
            var start = lines.FindIndex(at, l => l.TrimStart().StartsWith("[" + n + "] "));
            var row = new List<string> { lines[start].Trim() };
            for (var i = start + 1; i < lines.Count && lines[i].Length - lines[i].TrimStart().Length > indent
                && !Regex.IsMatch(lines[i].TrimStart(), @"^\[\d+\] "); i++)
                row.Add(lines[i].Trim());
            return string.Join(" ", row);
        }

        static string Tabs { get { return Regex.Match(Host.Describe(), @"TabLayoutDishes TabLayout \[(.*)\]").Groups[1].Value; } }

        static string Day(int offset) { return DateTime.Today.AddDays(offset).ToString("MM.dd.yy"); }

        [Fact]
        public void Menu_tab_shows_days_groups_and_allergen_icons()
        {
            Start(false, new[] { 1 }, "soy bean");

            Assert.IsType<MainActivity>(Host.Current);
            Assert.StartsWith("[MainActivity] title \"Maple Grove Elementary\"", Host.Describe());
            Assert.Equal("YESTERDAY | *TODAY* | TOMORROW | " + Day(2) + " | " + Day(3), Tabs);
            Assert.Equal("[0] textTitle TextView \"Entrees\"", Row("plvMenu", 0));
            Assert.Equal("[1] recipeBtn TextView \"Chicken Nuggets\"", Row("plvMenu", 1));
            Assert.Equal("[2] recipeBtn TextView \"Teriyaki Tofu Bowl\" imageAllergen ImageView [image=icon_on_bean]", Row("plvMenu", 2));
            Assert.Equal("[3] textTitle TextView \"Sides\"", Row("plvMenu", 3));
            // A row with the icon, recycled for a dish without the user's allergens, looks like a new row.
            Host.Run(() =>
            {
                var list = Host.Current.FindViewById<PRAListView>(Resource.Id.plvMenu);
                var today = (MenuDayFragment)((SimpleViewPagerAdapter)Host.Current.FindViewById<ViewPager>(Resource.Id.viewPagerDishes).Adapter).GetItem(1);
                today.GetItemView(2, list.GetChildAt(2), list, new ItemHolder { MenuItem = new MenuItem { Recipe = new Recipe { Name = "Chicken Nuggets", Allergens = new List<string> { "Wheat" } } } });
            });
            Assert.Equal(Row("plvMenu", 1).Substring(3), Row("plvMenu", 2).Substring(3));

            Host.PagerTab(0);
            Assert.Equal("*YESTERDAY* | TODAY | TOMORROW | " + Day(2) + " | " + Day(3), Tabs);
            Assert.Equal("[1] recipeBtn TextView \"Cheese Pizza\"", Row("plvMenu", 1));
        }

        [Fact]
        public void Several_schools_list_then_spinner_switches_menu_or_not_available_or_offline()
        {
            Start(true, new[] { 1, 3, 12 });

            Assert.StartsWith("[MainActivity] title \"Your Schools\"", Host.Describe());
            Assert.Contains("\"Evergreen Academy\"", Row("lvMySchools", 2));

            Host.TapRow("lvMySchools", 1);
            Assert.Contains("SpinnerSchools Spinner [Maple Grove Elementary | *Willow Creek Middle School* | Evergreen Academy]", Host.Describe());
            Assert.StartsWith("[MainActivity] title hidden", Host.Describe());
            Assert.Equal("[0] textTitle TextView \"Main Line\"", Row("plvMenu", 0));

            Host.Pick("SpinnerSchools", 2);
            Assert.True(Shown(Resource.Id.tvMenuNotAvailable));
            Assert.Equal("The menu is not available at the moment.", Text(Resource.Id.tvMenuNotAvailable));
            Assert.False(Shown(Resource.Id.viewPagerDishes) || Shown(Resource.Id.TabLayoutDishes));

            CrossConnectivity.Current.IsConnected = false;
            Host.Pick("SpinnerSchools", 0);
            Assert.Equal("No internet connection", Host.SnackbarText);
            Assert.False(Shown(Resource.Id.tvMenuNotAvailable) || Shown(Resource.Id.viewPagerDishes));
            CrossConnectivity.Current.IsConnected = true;
            Host.RunSnackbarAction();
            Assert.Equal("[0] textTitle TextView \"Entrees\"", Row("plvMenu", 0));
            Assert.Contains("*TODAY*", Tabs);
        }

        [Fact]
        public void Dish_details_values_panels_allergens_and_burn_pages()
        {
            Start(false, new[] { 1 }, "soy bean");
            Host.PagerTab(2);
            Host.TapRow("plvMenu", 1);

            Assert.IsType<RecipeDetailsActivity>(Host.Current);
            Assert.Equal(new[] { "Shrimp Fried Rice", "380", "10 g", "52 g", "2 g", "18 g" }, new[] { Resource.Id.TVName, Resource.Id.TVCal,
                Resource.Id.TVTotalFatValue, Resource.Id.TVCarbsValue, Resource.Id.TVFiberValue, Resource.Id.TVProteinValue }.Select(Text));

            Assert.False(Shown(Resource.Id.LLNutritionInformation));
            Host.Tap("TVNutritionInformation");
            Assert.True(Shown(Resource.Id.LLNutritionInformation));
            Assert.Equal("380 cal", Text(Resource.Id.TVCalories));
            Assert.Equal("120 mg", Text(Resource.Id.TVValCholesterol));

            Assert.Equal("[0] imgAllergen ImageView [image=icon_off_shell_fish] tvAllergen TextView \"Shell Fish\" [color=#262626]", Row("LVAllergenList", 0));
            Assert.Equal("[1] imgAllergen ImageView [image=icon_on_bean] tvAllergen TextView \"Soy Bean\" [color=#E3001B] imgWarning ImageView [image=warning_icon]", Row("LVAllergenList", 1));
            // The allergic row, recycled for the other allergen, looks like a new row.
            Host.Run(() =>
            {
                var list = Host.Current.FindViewById<ListView>(Resource.Id.LVAllergenList);
                list.Adapter.GetView(0, list.GetChildAt(1), list);
            });
            Assert.Equal(Row("LVAllergenList", 0).Substring(3), Row("LVAllergenList", 1).Substring(3));
            Host.Tap("IVAllergensInformation");
            Assert.False(Shown(Resource.Id.LLAllergensInformation));
            Host.Tap("TVAllergens");
            Assert.True(Shown(Resource.Id.LLAllergensInformation));

            var pages = new List<string> { Text(Resource.Id.tvBurnActivity) };
            Assert.False(Shown(Resource.Id.IVLeftArrow));
            for (var i = 0; i < 4; i++)
            {
                Assert.True(Shown(Resource.Id.IVRightArrow));
                Host.Tap("IVRightArrow");
                Assert.True(Shown(Resource.Id.IVLeftArrow));
                pages.Add(Text(Resource.Id.tvBurnActivity));
            }
            Assert.False(Shown(Resource.Id.IVRightArrow));
            Assert.Equal(5, pages.Distinct().Count());
            Assert.All(pages, p => Assert.Matches(@"^[A-Z][a-zA-Z ]+ for (\d\dh )?\d\dmin to burn it\.$", p));
            Host.Tap("IVLeftArrow");
            Assert.Equal(pages[3], Text(Resource.Id.tvBurnActivity));
            Assert.True(Shown(Resource.Id.IVRightArrow));

            // The nutrition panel is kept open for the next dish; closed, it stays closed.
            Host.Menu("up");
            Host.TapRow("plvMenu", 2);
            Assert.Equal("Turkey & Cheese Wrap", Text(Resource.Id.TVName));
            Assert.True(Shown(Resource.Id.LLNutritionInformation));
            Host.Tap("IVNutritionInformation");
            Host.Back();
            Host.TapRow("plvMenu", 4);
            Assert.Equal("Garden Salad", Text(Resource.Id.TVName));
            Assert.False(Shown(Resource.Id.LLNutritionInformation) || Shown(Resource.Id.LLAllergens));
        }

        [Fact]
        public void Burn_time_comes_from_the_calories_cut_at_the_dot_with_hours_from_an_hour()
        {
            Start(false, new[] { 1 });
            string Burn(string calories, double secPerCalory)
            {
                string text = null;
                Host.Run(() =>
                {
                    var fragment = CalBurnFragment.newInstance(Host.Current, new BurnActivity { Activity = "Walk for ", SecPerCalory = secPerCalory, ImageOn = "menu_burn_it_walk.png" },
                        new Recipe { Nutrition = new Nutrition { Calories = calories } });
                    text = fragment.OnCreateView(Host.Current.LayoutInflater, null, null).FindViewById<TextView>(Resource.Id.tvBurnActivity).Text;
                });
                return text;
            }
            Assert.Equal("Walk for 25min to burn it.", Burn("70", 0.045));
            Assert.Equal("Walk for 01h 55min to burn it.", Burn("312.5", 0.045));
            Assert.Equal("Walk for 01h 58min to burn it.", Burn("59.99", 1 / 120.0));
        }

        [Fact]
        public void My_allergies_toggle_saves_and_marks_menu_and_dish()
        {
            Start(false, new[] { 1 });
            Host.BottomTab(2);
            Host.Tap("tvMyAllergies");

            Assert.IsType<MyAllergiesActivity>(Host.Current);
            Assert.Equal("[3] relativeLayoutWrapper CardView imgAlergyIcon ImageView [image=icon_off_shell_fish] tvAlergyName TextView \"Shell fish\" [color=#262626]", Row("GridViewMyAllergies", 3));
            Host.TapRow("GridViewMyAllergies", 3);
            Assert.Equal("[3] relativeLayoutWrapper CardView [elevation=3] imgAlergyIcon ImageView [image=icon_on_shell_fish] tvAlergyName TextView \"Shell fish\" [color=#E3001B]", Row("GridViewMyAllergies", 3));
            Assert.Equal(new[] { "shell fish" }, Saved());
            Host.TapRow("GridViewMyAllergies", 7);
            Host.TapRow("GridViewMyAllergies", 7);
            Assert.Contains("[image=icon_off_bean]", Row("GridViewMyAllergies", 7));
            Assert.Equal(new[] { "shell fish" }, Saved());

            Host.Menu("up");
            Host.BottomTab(0);
            Host.PagerTab(2);
            Assert.Equal("[1] recipeBtn TextView \"Shrimp Fried Rice\" imageAllergen ImageView [image=icon_on_shell_fish]", Row("plvMenu", 1));
            Host.TapRow("plvMenu", 1);
            Assert.Equal("[0] imgAllergen ImageView [image=icon_on_shell_fish] tvAllergen TextView \"Shell Fish\" [color=#E3001B] imgWarning ImageView [image=warning_icon]", Row("LVAllergenList", 0));
        }

        static string[] Saved()
        {
            return JsonConvert.DeserializeObject<List<UserAllergy>>(Settings.UserAllergies).Where(a => a.Have).Select(a => a.Name).ToArray();
        }
    }
}
