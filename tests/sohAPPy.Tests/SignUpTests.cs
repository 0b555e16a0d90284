using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Widget;
using AndroidStandIn;
using Newtonsoft.Json;
using Plugin.Connectivity;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using sohAPPy.Droid;
using sohAPPy.Droid.Activities;
using sohAPPy.Droid.Adapters;
using sohAPPy.Shared;
using Xunit;

namespace sohAPPy.Tests
{
    /// <summary>
    /// Sign-up (jobs 1-5): disclaimer, role, child count, school search and School selected, driven
    /// through the stand-in host as the device drives them.
    /// </summary>
    public class SignUpTests
    {
        /// <summary>
        /// The read runs inside Host.Run, and its result is captured into a local that is returned
        /// once Run comes back.
        /// </summary>
        private static T On<T>(Func<T> read)
        {
            var value = default(T);
            Host.Run(() => value = read());
            return value;
        }

        private static string Text(int id)
        {
            return On(() => Host.Current.FindViewById<TextView>(id).Text);
        }

        private static List<string> Listed()
        {
            // Names come from the SimpleSchoolAdapter behind lv_schools in list order, so tests
            // can compare them with the API's order.
            return On(() => ((SimpleSchoolAdapter)Host.Current.FindViewById<ListView>(Resource.Id.lv_schools).Adapter).Items.Select(s => s.Name).ToList());
        }

        private static void TapSchool(string name)
        {
            // The row index is the name's position in the current list; a name that is not listed
            // gives -1.
            Host.TapRow("lv_schools", Listed().IndexOf(name));
        }

        private static List<int> Saved()
        {
            // Reads the stored JSON directly, without going through DataManager, so the ids show
            // exactly what was saved and in what order.
            return JsonConvert.DeserializeObject<List<School>>(Settings.UserSchools).Select(s => s.SchoolId).ToList();
        }

        private static string LastToast()
        {
            lock (Host.Toasts)
                return Host.Toasts.LastOrDefault();
        }

        /// <summary>A clean phone past the disclaimer, the app on Registration; returns the API's schools.</summary>
        private static async Task<List<School>> AtRegistration()
        {
            // The schools come from a data manager on a freshly cleaned phone, and only the
            // disclaimer flag is set before launch, so the app opens on Registration.
            var all = await TestApp.NewDataManager().GetAllSchools();
            Settings.DisclaimerAccepted = true;
            TestApp.Launch();
            return all;
        }

        [Fact]
        public void Job1_disclaimer_accept_saves_and_opens_registration()
        {
            TestApp.CleanPhone();
            TestApp.Launch();
            Assert.IsType<SplashScreenActivity>(Host.Current);
            Assert.Equal("App Disclaimer", Text(Resource.Id.tv_disclaimer_title));

            Host.Tap("btn_accept");
            Assert.IsType<RegistrationActivity>(Host.Current);
            Assert.True(Settings.DisclaimerAccepted);
        }

        [Fact]
        public async Task Disclaimer_decline_closes_and_later_launches_skip_it()
        {
            var all = await TestApp.NewDataManager().GetAllSchools();
            TestApp.Launch();
            // Declining closes the app without saving acceptance, so the next launch shows the
            // disclaimer again.
            Host.Tap("btn_decline");
            Assert.True(Host.IsClosed);
            TestApp.Launch();
            Assert.IsType<SplashScreenActivity>(Host.Current);

            // Once the disclaimer is accepted, a later launch opens Registration directly.
            Host.Tap("btn_accept");
            TestApp.Launch();
            Assert.IsType<RegistrationActivity>(Host.Current);
            Host.Back();
            Assert.True(Host.IsClosed); // the splash is not behind it

            // With a saved school and RegistrationCompleted set, a launch goes straight to
            // MainActivity.
            new DataManager { UserSchools = all.Take(1).ToList() }.SaveSchools();
            Settings.RegistrationCompleted = true;
            TestApp.Launch();
            Assert.IsType<MainActivity>(Host.Current);
        }

        [Fact]
        public async Task Job2_student_and_parent_roles()
        {
            await AtRegistration();
            // Choosing a role stores UserIsParent at once: pupils go on to the school search and
            // parents to the child-count screen.
            Host.Tap("tv_btn_student");
            Assert.IsType<SchoolSearchActivity>(Host.Current);
            Assert.False(Settings.UserIsParent);

            Host.Back();
            Host.Tap("tv_btn_parent");
            Assert.IsType<ParentActivity>(Host.Current);
            Assert.True(Settings.UserIsParent);
        }

        [Fact]
        public async Task Job3_child_count_prompt_then_saved()
        {
            await AtRegistration();
            Host.Tap("tv_btn_parent");
            // Next with no count picked only shows a prompt and stays on the screen; after picking
            // 2, it saves the count, confirms with a toast and opens the search.
            Host.Tap("tvNext");
            Assert.Equal("Enter number of children in school", LastToast());
            Assert.IsType<ParentActivity>(Host.Current);

            Host.Pick("spinnerNumberKids", 2);
            Host.Tap("tvNext");
            Assert.Equal(2, Settings.UserChildCount);
            Assert.Contains("Successfully saved", Host.Toasts);
            Assert.IsType<SchoolSearchActivity>(Host.Current);

            // From the search, Back returns to the child-count screen, and that screen's back link
            // returns to Registration.
            Host.Back();
            Host.Tap("tvBack");
            Assert.IsType<RegistrationActivity>(Host.Current);
        }

        [Fact]
        public async Task Job4_nearby_search_with_a_fix_and_the_tapped_school_stored()
        {
            var all = await AtRegistration();
            // The GPS fix is placed exactly on the last school that has a location, so that school
            // must head the nearby list at 0 miles.
            var target = all.Last(s => s.Location != null);
            CrossGeolocator.Fix = new Position { Latitude = (double)target.Location.Latitude, Longitude = (double)target.Location.Longitude };
            Host.Tap("tv_btn_student");
            Assert.Contains("[SchoolSearchActivity] title \"Select School\"", Host.Describe());
            Assert.Equal(target.Name, Listed()[0]);
            Assert.Contains("tvMiles TextView \"0 miles away\"", Host.Describe());

            // Tapping a school saves it as the pupil's only school and opens School selected.
            Host.TapRow("lv_schools", 0);
            Assert.IsType<SchoolSelectedActivity>(Host.Current);
            Assert.Equal(new[] { target.SchoolId }, Saved());

            // One letter typed before the full list ever loaded is searched in it once loaded.
            Host.Back();
            Host.Tap("fab_search_by_name");
            Host.Type("search", "k");
            Assert.Equal(all.Select(s => s.Name).Where(n => n.Contains('k')), Listed());
        }

        [Fact]
        public async Task Search_without_a_fix_lists_all_and_filters_by_name()
        {
            var all = await AtRegistration();
            Host.Tap("tv_btn_student");
            // Without a fix, a toast says so and the whole list is shown in the API's order.
            Assert.Equal("Your location not available at the moment", LastToast());
            Assert.Equal(all.Select(s => s.Name), Listed());

            Host.Tap("fab_search_by_name");
            // Typing "riverside" matches names containing "Riverside", so the name filter ignores
            // case.
            Host.Type("search", "riverside");
            Assert.Equal(all.Select(s => s.Name).Where(n => n.Contains("Riverside")), Listed());
            // The up action closes the search view but stays on the search screen, which restores
            // the full list.
            Host.Menu("up");
            Assert.IsType<SchoolSearchActivity>(Host.Current);
            Assert.DoesNotContain("SearchView", Host.Describe());
            Assert.Equal(all.Count, Listed().Count);

            Host.Menu("action_search_by_name");
            // The surrounding spaces are trimmed, so " Oak " matches only Oakridge High School;
            // Back then closes the search view, not the screen.
            Host.Type("search", " Oak ");
            Assert.Equal(new[] { "Oakridge High School" }, Listed());
            Host.Back();
            Assert.IsType<SchoolSearchActivity>(Host.Current);
            Assert.DoesNotContain("SearchView", Host.Describe());
        }

        [Fact]
        public async Task Search_offline_shows_the_snackbar_and_retry_loads()
        {
            var all = await AtRegistration();
            CrossConnectivity.Current.IsConnected = false;
            Host.Tap("tv_btn_student");
            Assert.Equal("No internet connection", Host.SnackbarText);
            Assert.Equal("Retry", Host.SnackbarAction);
            // Retry while still offline shows the same snackbar again; once online, retry clears
            // the snackbar and loads every school.
            Host.RunSnackbarAction();
            Assert.Equal("No internet connection", Host.SnackbarText); // still offline

            CrossConnectivity.Current.IsConnected = true;
            Host.RunSnackbarAction();
            Assert.Null(Host.SnackbarText);
            Assert.Equal(all.Count, Listed().Count);
        }

        [Fact]
        public async Task Job5_school_selected_then_complete_opens_main_alone()
        {
            var school = (await AtRegistration())[0];
            Host.Tap("tv_btn_student");
            TapSchool(school.Name);
            Assert.Equal(school.Name, Text(Resource.Id.tv_school_selected_title));
            Assert.Equal(school.Address + ", " + school.City + ", " + school.State.Abbreviation, Text(Resource.Id.tv_school_selected_address));
            Assert.Contains("image_school_selected ImageView [image=" + school.Photo.Url + "]", Host.Describe());
            Assert.Equal("You have selected", Text(Resource.Id.tv_school_selected_school));
            Assert.Equal("Done", Text(Resource.Id.btn_school_selected_complete));

            // Done marks registration complete and opens MainActivity with nothing behind it, so
            // Back closes the app.
            Host.Tap("btn_school_selected_complete");
            Assert.IsType<MainActivity>(Host.Current);
            Assert.True(Settings.RegistrationCompleted);
            Host.Back();
            Assert.True(Host.IsClosed);
        }

        [Fact]
        public async Task Pupil_school_replaces_the_old_one()
        {
            var all = await AtRegistration();
            Host.Tap("tv_btn_student");
            // Going back and tapping a second school replaces the first in the saved list instead
            // of adding to it.
            TapSchool(all[0].Name);
            Host.Back();
            TapSchool(all[1].Name);
            Assert.Equal(new[] { all[1].SchoolId }, Saved());
        }

        [Fact]
        public async Task Parent_adds_schools_once_each_with_texts_by_count()
        {
            var all = await AtRegistration();
            Host.Tap("tv_btn_parent");
            Host.Pick("spinnerNumberKids", 3);
            Host.Tap("tvNext");

            // With three children, the first pick is labelled for the first child and offers
            // Finished adding as well as adding more.
            TapSchool(all[0].Name);
            Assert.Equal("School for first child setup", Text(Resource.Id.tv_school_selected_school));
            Assert.Equal("Finished adding", Text(Resource.Id.btn_school_selected_complete));
            Host.Tap("btn_school_selected_add_more");
            Assert.IsType<SchoolSearchActivity>(Host.Current);

            // A school already on the list is refused with a toast, and the search stays open.
            TapSchool(all[0].Name);
            Assert.Equal("This school is already on your list", LastToast());
            Assert.IsType<SchoolSearchActivity>(Host.Current);

            TapSchool(all[1].Name);
            Assert.Equal("School for child 2 setup", Text(Resource.Id.tv_school_selected_school));
            Host.Tap("btn_school_selected_add_more");
            // The third pick reaches the child count of 3, so the screen switches to the
            // single-school texts and hides add-more; the ids are saved in tap order.
            TapSchool(all[2].Name);
            Assert.Equal("You have selected", Text(Resource.Id.tv_school_selected_school));
            Assert.Equal("Done", Text(Resource.Id.btn_school_selected_complete));
            Assert.DoesNotContain("btn_school_selected_add_more", Host.Describe());
            Assert.Equal(all.Take(3).Select(s => s.SchoolId), Saved());
        }
    }
}
