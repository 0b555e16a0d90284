/*
 * Checks how the data layer reports failures and guards its inputs, against the stub API that
 * TestApp starts. One test runs SchoolService through a success and then one failing case per
 * error message. Between calls it changes shared settings, connectivity and the API address, and
 * it restores the address and the network in a finally block. The other tests check that step sync
 * sends only the growth since the last sync, and that local reads of absent or malformed data give
 * empty results.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Plugin.Connectivity;
using sohAPPy.Shared;
using Xunit;

namespace sohAPPy.Tests
{
    /// <summary>
    /// Rules the data-layer calls rest on: BaseService's failures as callers see them, the step sync
    /// arithmetic, and local reads that fall back instead of throwing.
    /// </summary>
    public class ServiceErrorTests
    {
        /// <summary>
        /// Each case gets a fresh SchoolService, so IsSuccessed and ErrorMessage reflect only that
        /// call; a failed call must return null rather than throw.
        /// </summary>
        private static async Task Expect<T>(string message, Func<SchoolService, Task<T>> call)
        {
            var service = new SchoolService();
            Assert.Null(await call(service));
            Assert.False(service.IsSuccessed);
            Assert.Equal(message, service.ErrorMessage);
        }

        [Fact]
        public async Task Services_report_each_failure_with_its_message()
        {
            var dm = TestApp.NewDataManager();
            try
            {
                var ok = new SchoolService();
                Assert.NotNull(await ok.LoadAllSchools());
                Assert.True(ok.IsSuccessed);
                Assert.Null(ok.ErrorMessage);

                // Empty coordinates must come back as a bad request, and an id the stub has no
                // school for, here 99999, as not found.
                await Expect(Constants.ERROR_MSG_BAD_REQUEST, s => s.LoadSchoolsForPosition("", ""));
                await Expect(Constants.ERROR_MSG_RESOURCE_NOT_FOUND, s => s.LoadSchoolStats(99999));

                // A wrong key is a reauthentication case, separate from the empty key below; no
                // InitialSetup is needed between the two because the next line overwrites the key
                // anyway.
                Settings.AppKey = "wrong";
                await Expect(Constants.ERROR_MSG_NEED_REAUTH, s => s.LoadAllSchools());
                Settings.AppKey = "";
                await Expect(Constants.ERROR_MSG_MISSING_APPKEY, s => s.LoadAllSchools());
                // Rerunning InitialSetup after each blanked value refills the settings, so each
                // following case fails only on the one value it clears and not on one left over
                // from before.
                dm.InitialSetup();
                Settings.InstallationId = "";
                await Expect(Constants.ERROR_MSG_MISSING_INSTALLATION_ID, s => s.LoadAllSchools());
                dm.InitialSetup();
                Settings.Version = "";
                await Expect(Constants.ERROR_MSG_MISSING_VERSION, s => s.LoadAllSchools());
                dm.InitialSetup();

                // With the connectivity plugin reporting offline, the call fails with the
                // no-internet message rather than the generic network error.
                CrossConnectivity.Current.IsConnected = false;
                await Expect(Constants.ERROR_MSG_NO_INTERNET, s => s.LoadAllSchools());
                CrossConnectivity.Current.IsConnected = true;

                // Binding to port 0 lets the system pick a free port, and stopping the listener
                // right away leaves an address where nothing accepts connections, which must
                // surface as the generic error message.
                var closed = new TcpListener(IPAddress.Loopback, 0);
                closed.Start();
                Constants.ApiUrl = "http://127.0.0.1:" + ((IPEndPoint)closed.LocalEndpoint).Port + "/";
                closed.Stop();
                await Expect(Constants.ERROR_MSG, s => s.LoadAllSchools());
            }
            finally
            {
                // Constants and connectivity are static and shared with later tests, so they are
                // restored even when an assertion fails.
                Constants.ApiUrl = TestApp.ApiUrl;
                CrossConnectivity.Current.IsConnected = true;
            }
        }

        [Fact]
        public async Task Only_new_positive_steps_are_sent()
        {
            var dm = TestApp.NewDataManager();
            dm.InstallationId = Guid.NewGuid().ToString();
            var school = (await dm.GetAllSchools())[0];
            var studentId = await dm.RegisterForSteps();
            dm.UserSchools = new List<School> { school };
            dm.SaveSchools();

            // Background sync with a zero or negative count must send nothing, which is checked on
            // the shared school board.
            await dm.SynchronizeUserStepsBackground(0);
            await dm.SynchronizeUserStepsBackground(-5);
            Assert.DoesNotContain(await dm.LoadSchoolSteps() ?? new List<Rank>(), r => r.Id == studentId); // a sent 0 would add a row
            // With the session and synced counts equal, the delta is 0, so nothing is sent and the
            // synced count stays at 200.
            Settings.SessionStepsCount = Settings.SyncStepsCount = 200; // all synced already
            dm.SynchronizeUserSteps();
            Assert.Equal(200, Settings.SyncStepsCount);
            // 230 session steps minus 200 synced gives 30 to send; SynchronizeUserSteps is not
            // awaited here, so the board is polled until the student has steps.
            Settings.SessionStepsCount = 230;
            dm.SynchronizeUserSteps();
            var board = await DataLayerTests.Poll(dm.LoadSchoolSteps, b => DataLayerTests.StepsOf(b, studentId) > 0);
            Assert.Equal(30, DataLayerTests.StepsOf(board, studentId));
            Assert.Equal(230, Settings.SyncStepsCount);
        }

        [Fact]
        public void Local_reads_fall_back_instead_of_throwing()
        {
            var dm = TestApp.NewDataManager();
            // Each read in this block must return an empty list or zero rather than throw:
            // searching an empty school list, counting from settings text that is not JSON, and
            // loading a saved empty list.
            Assert.Empty(dm.SearchSchool("park")); // no list loaded yet
            Settings.UserSchools = "not json";
            Assert.Equal(0, dm.CountUserSchools());
            dm.UserSchools = new List<School>();
            dm.SaveSchools();
            Assert.Empty(dm.LoadSchools());
            var allergic = new Allergic();
            Assert.False(allergic.IsUserAllergic(new List<string> { "milk", "eggs" })); // defaults: none marked
            // A null list is not allergic either, and with nothing marked no image name is found,
            // so an empty string comes back.
            Assert.False(allergic.IsUserAllergic((List<string>)null));
            Assert.Equal(string.Empty, allergic.GetFirstAllergicImageName(new List<string> { "milk" }));
        }
    }
}
