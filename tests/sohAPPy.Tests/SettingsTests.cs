using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AndroidStandIn;
using Microsoft.Extensions.DependencyInjection;
using Plugin.Connectivity;
using sohAPPy.Droid.Activities;
using sohAPPy.Shared;
using Xunit;

namespace sohAPPy.Tests
{
    /// <summary>
    /// Jobs 8 (Feedback tab), 9 (Settings tab) and 11 (My Schools), run through the app as the device drives it.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>A clean phone past sign-up: the user's role and the first schools of the API's list.</summary>
        static async Task<List<School>> Registered(bool parent, int schools)
        {
            // NewDataManager cleans the phone first, so only what this helper sets is on it; the
            // child count is set to the number of schools saved, one school per child.
            var dm = TestApp.NewDataManager();
            var all = await dm.GetAllSchools();
            dm.UserSchools = all.Take(schools).ToList();
            dm.SaveSchools();
            Settings.DisclaimerAccepted = true;
            Settings.RegistrationCompleted = true;
            Settings.UserIsParent = parent;
            Settings.UserChildCount = schools;
            return all;
        }

        static IEnumerable<int> SavedSchoolIds()
        {
            // A fresh DataManager reads the schools back from settings, so this shows what was
            // saved rather than what an open screen holds in memory.
            return new DataManager().LoadSchools().Select(s => s.SchoolId);
        }

        static void ClearToasts()
        {
            lock (Host.Toasts)
                Host.Toasts.Clear();
        }

        [Fact]
        public async Task Feedback_answers_moved_and_typed_reach_the_api()
        {
            await Registered(false, 1);
            var api = StubApi.ApiServer.Start("http://127.0.0.1:0"); // its own server, to read what it received
            try
            {
                Constants.ApiUrl = api.Urls.First() + "/";
                TestApp.Launch();
                Host.BottomTab(1);
                var screen = Host.Describe();
                Assert.Contains("How much did you like today's lunch?", screen); // the pupil's survey
                // A pupil's survey opens with its slider at 5 of 10 and two empty text answers,
                // one single-line and one of two lines.
                Assert.Contains("SeekBar [progress 5/10]", screen);
                Assert.Contains("TextView \"5/10\"", screen);
                Assert.Contains("AppCompatEditText \"\" [single-line]", screen);
                Assert.Contains("AppCompatEditText \"\" [lines=2]", screen);

                Host.Slide(0, 8);
                Assert.Contains("TextView \"8/10\"", Host.Describe());
                Host.Type("0", "Pizza");
                Host.Type("1", "More pasta");
                // A submit to this address fails with the generic error and no success toast, and
                // the form stays open with its answers.
                Constants.ApiUrl = "http://127.0.0.1:1/"; // nothing listens there
                Host.Tap("btnSubmitFeedback");
                Assert.Equal(Constants.ERROR_MSG, Host.Toasts.Last());
                Assert.DoesNotContain("Successfully sent", Host.Toasts);
                Assert.Contains("btnSubmitFeedback", Host.Describe()); // the answers stay to be sent again
                Constants.ApiUrl = api.Urls.First() + "/";
                Host.Tap("btnSubmitFeedback");

                // Single requires exactly one stored answer set, which shows that the failed
                // submit stored nothing.
                var sent = api.Services.GetRequiredService<StubApi.ApiStore>().Answers.Single();
                Assert.Equal(1, sent.SurveyId);
                // Each answer is rendered as question id and value, using the number when
                // ResponseInt is set and the text otherwise: question 1 carries the slid 8,
                // question 2 keeps its default 5, and questions 3 and 4 hold the typed words.
                Assert.Equal(new[] { "1:8", "2:5", "3:Pizza", "4:More pasta" },
                    sent.QuestionResponses.Select(a => a.SurveyQuestionId + ":" + (a.ResponseInt?.ToString() ?? a.ResponseString)));
                Assert.Contains("Successfully sent", Host.Toasts);
                screen = Host.Describe();
                // After a successful submit, the form is replaced by a thank-you message and the
                // submit button is gone.
                Assert.Contains("tvMenuMessage TextView \"Thank you for your feedback\"", screen);
                Assert.DoesNotContain("btnSubmitFeedback", screen);
            }
            finally
            {
                Constants.ApiUrl = TestApp.ApiUrl;
                await api.StopAsync();
            }
        }

        [Fact]
        public async Task Feedback_parent_survey_after_offline_retry_and_no_survey_text()
        {
            await Registered(true, 1);
            TestApp.Launch();
            // Opening the tab while offline shows the snackbar and no survey; its retry, run once
            // back online, loads the parent's survey, which differs from a pupil's and has a
            // three-line text answer.
            CrossConnectivity.Current.IsConnected = false;
            Host.BottomTab(1);
            Assert.Equal("No internet connection", Host.SnackbarText);
            Assert.DoesNotContain("SeekBar", Host.Describe());
            CrossConnectivity.Current.IsConnected = true;
            Host.RunSnackbarAction();
            var screen = Host.Describe();
            Assert.Contains("How satisfied are you with the school menu?", screen); // the parent's survey
            Assert.DoesNotContain("How much did you like today's lunch?", screen);
            Assert.Contains("AppCompatEditText \"\" [lines=3]", screen);

            // A stub started on an empty directory serves no surveys; switching to another tab and
            // back reloads the feedback tab from it, which then shows the no-surveys message and
            // no submit button.
            var empty = Directory.CreateTempSubdirectory().FullName; // an API with no surveys
            var api = StubApi.ApiServer.Start("http://127.0.0.1:0", empty);
            try
            {
                Constants.ApiUrl = api.Urls.First() + "/";
                Host.BottomTab(2);
                Host.BottomTab(1);
                screen = Host.Describe();
                Assert.Contains("tvMenuMessage TextView \"There are no surveys available at the moment.\"", screen);
                Assert.DoesNotContain("btnSubmitFeedback", screen);
            }
            finally
            {
                Constants.ApiUrl = TestApp.ApiUrl;
                await api.StopAsync();
                Directory.Delete(empty);
            }
        }

        [Fact]
        public async Task Settings_label_and_its_three_links()
        {
            await Registered(false, 1);
            TestApp.Launch();
            Host.BottomTab(2);
            // A pupil with one school sees the singular label, and the parent test below, with two
            // schools, sees the plural.
            Assert.Contains("tvMySchools TextView \"My School\"", Host.Describe());

            Host.Tap("tvMySchools");
            Assert.IsType<MySchoolsActivity>(Host.Current);
            Host.Back();
            Host.Tap("tvMyAllergies");
            Assert.IsType<MyAllergiesActivity>(Host.Current);
            Host.Back();
            Assert.IsType<MainActivity>(Host.Current);

            // OpenedUrl is cleared first, so the check below shows that this tap opened the
            // privacy page.
            Host.OpenedUrl = null;
            Host.Tap("tvPrivacyPolicy");
            Assert.StartsWith("http", Host.OpenedUrl);
            Assert.EndsWith("privacy.html", Host.OpenedUrl);
        }

        [Fact]
        public async Task Settings_parent_label_and_privacy_policy_offline()
        {
            await Registered(true, 2);
            TestApp.Launch();
            Host.BottomTab(2);
            Assert.Contains("tvMySchools TextView \"My Schools\"", Host.Describe());

            // While offline, the tap opens nothing and shows the snackbar; a retry after
            // reconnecting opens the page.
            CrossConnectivity.Current.IsConnected = false;
            Host.OpenedUrl = null;
            Host.Tap("tvPrivacyPolicy");
            Assert.Null(Host.OpenedUrl);
            Assert.Equal("No internet connection", Host.SnackbarText);
            CrossConnectivity.Current.IsConnected = true;
            Host.RunSnackbarAction();
            Assert.EndsWith("privacy.html", Host.OpenedUrl);
        }

        [Fact]
        public async Task MySchools_parent_swipes_one_away_keeps_the_last_and_adds_one()
        {
            var all = await Registered(true, 2);
            TestApp.Launch();
            Host.BottomTab(2);
            Host.Tap("tvMySchools");
            Assert.Contains("lv_my_schools SwipeListView (2 rows)", Host.Describe());

            // Swipe returns true when the row is removed, with a toast naming the school; after
            // the removal, the saved list holds only the second school.
            Assert.True(Host.Swipe("lv_my_schools", 0));
            Assert.Contains(all[0].Name + " removed", Host.Toasts);
            TestApp.Launch(); // gone after a relaunch
            Host.BottomTab(2);
            Host.Tap("tvMySchools");
            var screen = Host.Describe();
            Assert.Contains("lv_my_schools SwipeListView (1 rows)", screen);
            Assert.DoesNotContain(all[0].Name, screen);
            Assert.Equal(new[] { all[1].SchoolId }, SavedSchoolIds());

            // Swiping the only remaining school is refused with a toast, and the saved schools do
            // not change.
            Host.Swipe("lv_my_schools", 0);
            Assert.Contains("You cannot delete your only school", Host.Toasts);
            Assert.Equal(new[] { all[1].SchoolId }, SavedSchoolIds());

            // Without a GPS fix, the search lists schools in the API's order, so row 0 is all[0],
            // which is added after the school that was kept.
            Host.Tap("fab_my_schools_add");
            Assert.IsType<SchoolSearchActivity>(Host.Current);
            Host.TapRow("lv_schools", 0);
            Assert.IsType<MySchoolsActivity>(Host.Current);
            Assert.Contains("Added new school", Host.Toasts);
            Assert.Contains("lv_my_schools SwipeListView (2 rows)", Host.Describe());
            Assert.Equal(new[] { all[1].SchoolId, all[0].SchoolId }, SavedSchoolIds());
        }

        [Fact]
        public async Task MySchools_pupil_changes_the_school_through_the_dialog()
        {
            var all = await Registered(false, 1);
            TestApp.Launch();
            Host.BottomTab(2);
            Host.Tap("tvMySchools");
            // Swipe returns false here; a pupil changes school through the change dialog instead,
            // and its Cancel leaves the saved school as it was.
            Assert.False(Host.Swipe("lv_my_schools", 0)); // a pupil's row does not move

            Host.Menu("action_change");
            Assert.True(Host.DialogShown);
            Host.DialogTap("btnCancel");
            Assert.False(Host.DialogShown);
            Assert.IsType<MySchoolsActivity>(Host.Current);
            Assert.Equal(new[] { all[0].SchoolId }, SavedSchoolIds());

            // Toasts are cleared so that the "School changed" check below can only match a toast
            // raised by this change.
            ClearToasts();
            Host.Menu("action_change");
            Host.DialogTap("btnOk");
            Assert.IsType<SchoolSearchActivity>(Host.Current);
            // Row 2 of the search list is all[2], and picking it replaces the pupil's one school
            // rather than adding a second.
            Host.TapRow("lv_schools", 2);
            Assert.IsType<MySchoolsActivity>(Host.Current);
            Assert.Contains("School changed", Host.Toasts);
            Assert.Contains("tvName TextView \"" + all[2].Name + "\"", Host.Describe());
            Assert.Equal(new[] { all[2].SchoolId }, SavedSchoolIds());
        }
    }
}
