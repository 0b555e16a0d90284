using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Plugin.Connectivity;
using Plugin.Geolocator.Abstractions;
using sohAPPy.Shared;
using Xunit;

namespace sohAPPy.Tests
{
    /// <summary>
    /// The data layer's public calls (jobs 12-20), made as the app's screens make them.
    /// </summary>
    public class DataLayerTests
    {
        // Reads until done (about 10 s at most), for work the app queues on the thread pool.
        internal static async Task<T> Poll<T>(Func<Task<T>> read, Func<T, bool> done)
        {
            var value = await read();
            for (var i = 0; i < 100 && !done(value); i++, value = await read())
                await Task.Delay(100);
            return value;
        }

        internal static int StepsOf(List<Rank> board, int studentId) => board?.Where(r => r.Id == studentId).Sum(r => r.Steps) ?? 0;

        [Fact]
        public async Task Schools_all_near_search_and_saved()
        {
            var dm = TestApp.NewDataManager();
            var all = await dm.GetAllSchools();
            var target = all.Last(s => s.Location != null);
            var near = await dm.GetSchoolsForPosition(new Position { Latitude = (double)target.Location.Latitude, Longitude = (double)target.Location.Longitude });
            Assert.Equal(target.SchoolId, near[0].SchoolId);
            var distances = near.Select(s => s.Location.Distance.Value).ToList(); // each has one, nearest first
            Assert.Equal(distances.OrderBy(d => d), distances);

            var word = all[0].Name.Split(' ').Last().ToUpperInvariant(); // "Elementary" as "ELEMENTARY"
            var found = dm.SearchSchool(word);
            Assert.Contains(found, s => s.SchoolId == all[0].SchoolId);
            Assert.All(found, s => Assert.Contains(word, s.Name.ToUpperInvariant()));
            Assert.Equal(found.Select(s => s.SchoolId), dm.SearchSchoolInCollection(word.ToLowerInvariant(), all).Select(s => s.SchoolId));
            Assert.Equal(found.Select(s => s.SchoolId), (await dm.GetSchoolsForString(word)).Select(s => s.SchoolId));

            Assert.Equal(0, dm.CountUserSchools());
            dm.UserSchools = new List<School> { all[0], target };
            dm.SaveSchools();
            dm.UserSchools = null;
            Assert.Equal(new[] { all[0].SchoolId, target.SchoolId }, dm.LoadSchools().Select(s => s.SchoolId));
            Assert.Equal(2, dm.CountUserSchools());
        }

        [Fact]
        public async Task Menu_is_fetched_then_reused_per_school()
        {
            var dm = TestApp.NewDataManager();
            var schools = await dm.GetAllSchools();
            var menu = await dm.LoadSchoolMenu(schools[0]);
            Assert.Equal(schools[0].SchoolId, menu.SchoolId);
            Assert.NotEmpty(menu.Menus[0].MenuDays);
            Assert.Same(menu, await dm.LoadSchoolMenu(schools[0]));
            Assert.Equal(schools[1].SchoolId, (await dm.LoadSchoolMenu(schools[1])).SchoolId); // another school: not the cached one
        }

        [Fact]
        public void Allergies_defaults_saved_and_matched()
        {
            var dm = TestApp.NewDataManager();
            var defaults = dm.GetAllergens();
            Assert.Equal(8, defaults.Count);
            Assert.All(defaults, a => Assert.False(a.Have));
            Assert.Equal(Enumerable.Range(0, 8), defaults.Select(a => a.Id));

            var loaded = dm.LoadAllergies();
            Assert.Equal(defaults.Select(a => a.Name), loaded.Select(a => a.Name));
            Assert.NotEqual(string.Empty, Settings.UserAllergies);

            loaded.Single(a => a.Name == "soy bean").Have = true;
            loaded.Single(a => a.Name == "milk").Have = true;
            dm.SaveAllergies();
            dm.MyAllergies = null; // Allergic loads them again from settings
            var allergic = new Allergic();
            Assert.True(allergic.IsUserAllergic(new List<string> { "Fish", "Soy Bean" }));
            Assert.True(allergic.IsUserAllergic("MILK"));
            Assert.False(allergic.IsUserAllergic("eggs"));
            Assert.Equal(new[] { "milk", "soy bean" }, dm.MyAllergies.Where(a => a.Have).Select(a => a.Name));
            Assert.Equal("icon_milk", allergic.GetFirstAllergicImageName(new List<string> { "Soy bean", "Milk" }));
            Assert.Equal(2, allergic.AllergyCount(new List<string> { "Soy bean", "Milk", "Wheat" }));
            Assert.Equal("icon_shell_fish", Allergic.GetIconString("Shell Fish"));
            dm.MyAllergies.Add(new UserAllergy { Have = true }); // an allergy without a name
            Assert.True(allergic.IsUserAllergic(new List<string> { null, "Milk" }));
        }

        [Fact]
        public async Task Survey_by_role_and_submitted()
        {
            var dm = TestApp.NewDataManager();
            var pupil = await dm.LoadSurvey();
            Settings.UserIsParent = true;
            var parent = await dm.LoadSurvey();
            Assert.NotEmpty(pupil.Questions);
            Assert.NotEqual(pupil.SurveyId, parent.SurveyId);

            var answers = new SurveyResponseModel
            {
                SurveyId = parent.SurveyId,
                QuestionResponses = parent.Questions.Select(q => new SurveyQuestionResponseModel { SurveyQuestionId = q.SurveyQuestionId, ResponseInt = 7 }).ToList(),
            };
            Assert.True(await dm.SubmitSurvey(answers));
            CrossConnectivity.Current.IsConnected = false;
            Assert.False(await dm.SubmitSurvey(answers));
            CrossConnectivity.Current.IsConnected = true;
            var service = new SurveyService();
            await service.SubmitSurvey(answers);
            Assert.True(service.IsSuccessed);
        }

        [Fact]
        public async Task Steps_register_sync_and_rankings()
        {
            var dm = TestApp.NewDataManager();
            dm.InstallationId = Guid.NewGuid().ToString(); // a new pupil
            var all = await dm.GetAllSchools();
            var studentId = await dm.RegisterForSteps();
            Assert.True(studentId > 0);
            Assert.Equal(studentId, Settings.StudentId);

            dm.UserSchools = new List<School> { all[0] };
            dm.SaveSchools();
            Settings.SyncStepsCount = 1000;
            Settings.SessionStepsCount = 1200;
            dm.SynchronizeUserSteps();
            Assert.Equal(1200, Settings.SyncStepsCount);
            var board = await Poll(dm.LoadSchoolSteps, b => StepsOf(b, studentId) > 0);
            Assert.Equal(200, StepsOf(board, studentId));
            Assert.Equal(Enumerable.Range(1, board.Count), board.Select(r => r.Place));

            var state = await dm.LoadSchoolState(all[0].SchoolId);
            Assert.True(state.TotalSteps >= 200);

            var district = dm.GetDistrictRank();
            Assert.Equal(all.Select(s => s.Name), district.Select(r => r.Label));
            Assert.Equal(Enumerable.Range(1, all.Count), district.Select(r => r.Place));

            var steps = new StepService();
            Assert.Equal(1, await steps.RegisterStudent(Guid.NewGuid().ToString()));
            await steps.LogStudentSteps(studentId, all[0].SchoolId, 55);
            Assert.True(steps.IsSuccessed);
            Assert.Equal(255, StepsOf(await dm.LoadSchoolSteps(), studentId));
        }

        [Fact]
        public async Task Usage_events_reach_the_insights_endpoint()
        {
            TestApp.NewDataManager();
            var api = StubApi.ApiServer.Start("http://127.0.0.1:0"); // its own server, to read what it received
            try
            {
                Constants.InsightsUrl = api.Urls.First() + "/insightlogs";
                var events = new EventManager();
                events.TrackAppLaunch();
                events.TrackMenuPageView();
                events.TrackMenuListView(1, 2);
                events.TrackRecipeView(1, 2, 3);
                events.TrackFavoriteRecipeView(3);
                events.TrackUserAction("Tapped Submit");
                events.TrackPageViewAction("Settings");
                var store = api.Services.GetRequiredService<StubApi.ApiStore>();
                var expected = new HashSet<string> { "AppLaunch App Launch 000", "PageView Menu Page View 000", "PageView Menu List View 120",
                    "PageView Recipe Page View 123", "PageView Favorite Recipe Page View 003", "UserAction Tapped Submit 000", "PageView Settings 000" };
                Func<HashSet<string>> received = () => { lock (store) return store.Logs.Select(l => l.EventType + " " + l.EventName + " " + l.SchoolId + l.MenuId + l.RecipeId).ToHashSet(); };
                for (var i = 0; i < 100 && !received().IsSupersetOf(expected); i++)
                    await Task.Delay(100);
                Assert.Superset(expected, received());
            }
            finally
            {
                Constants.InsightsUrl = TestApp.ApiUrl + "insightlogs";
                await api.StopAsync();
                await api.DisposeAsync();
            }
        }

        [Fact]
        public async Task Images_download_once_then_serve_from_disk()
        {
            var dm = TestApp.NewDataManager();
            var url = (await dm.GetAllSchools())[0].Photo.Url + "?t=" + Guid.NewGuid().ToString("N"); // a new file name
            var name = Path.GetFileName(url);
            var written = "test-" + Guid.NewGuid().ToString("N") + ".png";
            var docs = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            try
            {
                var images = new ImageManager();
                var got = new TaskCompletionSource<byte[]>(TaskCreationOptions.RunContinuationsAsynchronously);
                images.LoadCompleted = (sender, bytes) => got.TrySetResult(bytes);
                images.LoadOriginalImageAsync(url);
                var downloaded = await got.Task.WaitAsync(TimeSpan.FromSeconds(10));
                Assert.NotEmpty(downloaded);

                byte[] again = null;
                images.LoadCompleted = (sender, bytes) => again = bytes; // from disk: raised before the call returns
                images.LoadOriginalImageAsync(url);
                Assert.Equal(downloaded, again);

                images.WriteImageToFile(written, new byte[] { 1, 2, 3 });
                images.LoadRemoteAsync(written, "http://127.0.0.1:1/none.png");
                Assert.Equal(new byte[] { 1, 2, 3 }, again);
            }
            finally
            {
                File.Delete(Path.Combine(docs, name));
                File.Delete(Path.Combine(docs, written));
            }
        }

        [Fact]
        public void User_saved_loaded_and_deleted()
        {
            TestApp.NewDataManager();
            var users = new UserService();
            Assert.Null(users.LoadUser());
            users.SaveUser(new UserModel());
            Assert.NotNull(new UserService().LoadUser());
            users.DeleteUserAccount();
            Assert.Null(users.User);
            Assert.Null(new UserService().LoadUser());
        }

        [Fact]
        public void Token_parts_decode_and_exceptions_are_logged()
        {
            TestApp.NewDataManager();
            Assert.Equal("{\"alg\":\"HS256\"}", System.Text.Encoding.UTF8.GetString(Toolbox.base64urldecode("eyJhbGciOiJIUzI1NiJ9")));
            Assert.Equal(new byte[] { 0xfb, 0xff }, Toolbox.base64urldecode("-_8"));
            Assert.Equal(new byte[] { 0x61 }, Toolbox.base64urldecode("YQ"));
            Assert.Throws<Exception>(() => Toolbox.base64urldecode("YWJjZ"));

            var console = Console.Out;
            var debug = Logger.DebugEnabled;
            try
            {
                var output = new StringWriter();
                Console.SetOut(output);
                Logger.DebugEnabled = false;
                Logger.Write(new InvalidOperationException("quiet"), "idx1");
                Logger.DebugEnabled = true;
                Logger.Write(new InvalidOperationException("boom"), "idx2");
                var printed = output.ToString();
                Assert.DoesNotContain("quiet", printed);
                Assert.Contains("INDEX : idx2", printed);
                Assert.Contains("boom", printed);
            }
            finally
            {
                Console.SetOut(console);
                Logger.DebugEnabled = debug;
            }
        }
    }
}
