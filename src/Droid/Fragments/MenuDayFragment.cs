/*
 * Shows one menu day as a grouped list with pinned group headers, and opens a recipe when a dish
 * is tapped. newInstance stores the day as JSON in the arguments, and OnCreate restores it.
 * LoadMenuDay splits the day's groups into a name array and a matching array of dish lists for
 * GroupedMenuDayAdapter. It also registers the fragment with PRAService under
 * IListItemView<ItemHolder>, whose header and item view methods this fragment implements.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using sohAPPy.Droid.Activities;
using sohAPPy.Droid.Adapters;
using sohAPPy.Shared;
using PRAPinnedListView;
using sohAPPy.Droid.Helpers;
using Newtonsoft.Json;

namespace sohAPPy.Droid.Fragments
{
    public class MenuDayFragment : BaseFragment, IListItemView<ItemHolder>
    {
        GroupedMenuDayAdapter _dishListAdapter;
        MenuDay _menuDay;
        string[] _sections;
        /// <summary>
        /// Index-aligned with _sections: entry i holds the dishes of the group named _sections[i].
        /// </summary>
        List<MenuItem>[] _dishListRoot;

        /// <summary>
        /// The day is also kept in the arguments bundle, so a fragment recreated by the system shows
        /// it again.
        /// </summary>
        public static MenuDayFragment newInstance(MenuDay menuDay)
        {
            MenuDayFragment fragment = new MenuDayFragment();
            fragment._menuDay = menuDay;
            fragment.Arguments = new Bundle();
            fragment.Arguments.PutString("menuDay", JsonConvert.SerializeObject(menuDay));
            
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Overwrites the day set in newInstance with the bundle's copy.
            _menuDay = JsonConvert.DeserializeObject<MenuDay>(Arguments.GetString("menuDay"));
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            PageView = inflater.Inflate(Resource.Layout.page_menu_day, container, false);

            LoadMenuDay();

            return PageView;
        }

        void LoadMenuDay()
        {
            // A null day gives two empty arrays, so the adapter and list are still set up, just
            // with no groups.
            if (_menuDay != null)
            {
                List<MenuGroup> menuGroups = _menuDay.Groups;
                _sections = new string[menuGroups.Count];
                _dishListRoot = new List<MenuItem>[menuGroups.Count];

                int i = 0;
                foreach (MenuGroup mg in menuGroups)
                {
                    _sections[i] = mg.Name;
                    _dishListRoot[i] = mg.MenuItems;
                    i++;
                }
            }
            else
            {
                _sections = new string[0];
                _dishListRoot = new List<MenuItem>[0];
            }

            _dishListAdapter = new GroupedMenuDayAdapter(_sections, _dishListRoot);

            PRAService.Register<IListItemView<ItemHolder>>(this);
            var praListView = PageView.FindViewById<PRAListView>(Resource.Id.plvMenu);
            praListView.SetItemSource(_dishListAdapter.GetData());
            praListView.PRAItemClick += GoToRecipeDetailsPage;
        }

        /// <summary>
        /// Rows whose ItemHolder has no MenuItem do nothing. Otherwise the dish is handed to
        /// RecipeDetailsActivity through DataManager.SelectedMenuItem, not through the intent.
        /// </summary>
        void GoToRecipeDetailsPage(object sender, PRAListItemClickEventArg<object> e)
        {
            var item = e.Item as ItemHolder;
            if (item.MenuItem != null)
            {
                DataManager.SelectedMenuItem = item.MenuItem;
                MainContext.StartActivity(typeof(RecipeDetailsActivity));
            }
        }

        public View GetItemHeaderView(int position, View convertView, ViewGroup parent, ItemHolder headerItem)
        {
            // A recycled header view is reused, and only its title and font are reset.
            View view = convertView ?? LayoutInflater.From(Activity).Inflate(Resource.Layout.list_menu_day_group_header, parent, false);
            var tvTitle = view.FindViewById<TextView>(Resource.Id.textTitle);
            tvTitle.Text = headerItem.Title;
            tvTitle.Typeface = CustomFonts.RobotoMedium;

            return view;
        }

        public View GetItemView(int position, View convertView, ViewGroup parent, ItemHolder item)
        {   
            // Recycled rows keep their old state, so the allergen icon is shown or hidden for each
            // dish.
            View view = convertView ?? LayoutInflater.From(Activity).Inflate(Resource.Layout.list_menu_day_item, parent, false);
            var recipeView = view.FindViewById<TextView>(Resource.Id.recipeBtn);
            recipeView.Text = item.MenuItem.Recipe.Name;
            recipeView.Typeface = CustomFonts.RobotoRegular;

            ImageView ivAllergen = view.FindViewById<ImageView>(Resource.Id.imageAllergen);

            // A new Allergic is created for each row; IsUserAllergic decides whether the icon is
            // shown for this dish's allergens.
            Allergic allergic = new Allergic();

            // If user has allergics icon to match
            if (allergic.IsUserAllergic(item.MenuItem.Recipe.Allergens))
            {
                // Only the first matching allergen gets an icon, and its image name is lower-cased
                // before mapping.
                string iconName = allergic.GetFirstAllergicImageName(item.MenuItem.Recipe.Allergens).ToLower();

                // The soy bean icon's drawable is named "bean", not "soy_bean".
                if (iconName.Contains("soy_bean"))
                {
                    iconName = "icon_bean";
                }

                // Every "icon" in the name becomes "icon_on", so "icon_milk" becomes
                // "icon_on_milk" and "icon_bean" becomes "icon_on_bean".
                string iconNameOn = iconName.Replace("icon", "icon_on");

                // Looked up by full name in this package; GetIdentifier returns 0 when no such
                // drawable exists.
                int resID = MainContext.Resources.GetIdentifier(MainContext.PackageName + ":drawable/" + iconNameOn, null, MainContext.PackageName);
                ivAllergen.SetImageResource(resID);

                ivAllergen.Visibility = ViewStates.Visible;  
            }
            else
            {
                ivAllergen.Visibility = ViewStates.Gone;
            }

            return view;
        }

        void GetFirstAllergenIcon(string name)
        {

        }
    }
}
