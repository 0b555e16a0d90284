/*
 * Holds the app's shared state and connects screens to the remote services and to stored settings.
 * Each service call creates a new SchoolService, MenuService, SurveyService or UserService. The
 * user's schools and allergies are kept in Settings as JSON strings, and an empty string means
 * nothing is saved. The first saved school is the one used for logging steps and for loading
 * school step ranks. Fetched menus are cached per school in loadedMenus.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

using Plugin.Settings;
using Plugin.Geolocator.Abstractions;

using Newtonsoft.Json;

namespace sohAPPy.Shared
{
	public class DataManager
	{
		/// <summary>
		/// Copied into Settings.AppKey by InitialSetup.
		/// </summary>
		public const string Key = "YOUR_APP_KEY";

		/// <summary>
		/// Sent to RegisterStudent and copied into Settings by InitialSetup.
		/// </summary>
		public string InstallationId = "573A2AD7-2616-4C7F-996D-E519A8ACFA76";

		/// <summary>
		/// Kept as strings because GetSchoolsForLatLon takes strings.
		/// </summary>
		public string CurrentLatitude;
		public string CurrentLongitude;

		public School SelectedSchool;

		/// <summary>
		/// Set by GetAllSchools. SearchSchool reads it, and GetDistrictRank iterates it directly,
		/// so it must be set before GetDistrictRank is called.
		/// </summary>
		public List<School> AllSchools { get; set; }
		/// <summary>
		/// Replaced on every LoadSchools call. SaveSchools writes it out and needs it to be
		/// non-null.
		/// </summary>
		public List<School> UserSchools { get; set; }

		/// <summary>
		/// Menus fetched by LoadSchoolMenu. Each fetch appends one entry, and later requests for
		/// the same SchoolId are answered from here.
		/// </summary>
		public List<SchoolMenu> loadedMenus = new List<SchoolMenu>();

        public List<UserAllergy> MyAllergies;

		public List<Rank> AllUsersRank = new List<Rank>();

		public RankToDisplay CurrentRank;

		public UserStepsState CurrentStudentState;

		public RankViewModel RankViewModel;

		public enum RankToDisplay
		{
			User,
			SchoolDistrict,
			SchoolCountry
		}

		/// <summary>
		/// Copies the app key, installation id and a fixed version string into Settings.
		/// </summary>
		public void InitialSetup()
		{
			Settings.AppKey = Key;
            Settings.InstallationId = InstallationId;
            Settings.Version = "sohappy_0.11";
		}

		public async Task<List<School>>GetAllSchools()
		{
			SchoolService service = new SchoolService();
			List<School> schools = await service.LoadAllSchools();
			AllSchools = schools;
			return AllSchools;
		}

		/// <summary>
		/// Loads the full list from the service on every call, without updating AllSchools, and
		/// returns at most 100 matches.
		/// </summary>
		public async Task<List<School>> GetSchoolsForString(string search)
		{
			SchoolService service = new SchoolService();
			List<School> schools = SearchSchoolInCollection(search, await service.LoadAllSchools());
			return schools;
		}

		public async Task<List<School>> GetSchoolsForLatLon(string lat, string lon)
		{
			SchoolService service = new SchoolService();
			List<School> schools = await service.LoadSchoolsForPosition(lat, lon);
			return schools;
		}

		/// <summary>
		/// Goes through LoadSchools, so it also replaces UserSchools. Any failure, such as
		/// unreadable saved JSON, gives 0.
		/// </summary>
		public int CountUserSchools()
		{
			try
			{
				var all = LoadSchools();
				return all.Count();
			}
			catch
			{
				
				return 0;
			}
		}

		public async Task<List<School>> GetSchoolsForPosition(Position position)
		{
			List<School> schools = await GetSchoolsForLatLon(position.Latitude.ToString(), position.Longitude.ToString());
			return schools;
		}

		/// <summary>
		/// Case-insensitive substring match, so "high" matches "Lincoln High School". An empty word
		/// matches every school. A null AllSchools, a null word or a school with a null Name
		/// throws, and the catch returns an empty list.
		/// </summary>
		public List<School> SearchSchool(string word)
		{
			try
			{
				var results = AllSchools.Where(fi => fi.Name.IndexOf(word, StringComparison.OrdinalIgnoreCase) > -1);
				return results.ToList<School>();
			}
			catch
			{
				
				return new List<School>();
			}
		}

		/// <summary>
		/// Same matching as SearchSchool, but over the given collection and limited to the first
		/// 100 matches in collection order.
		/// </summary>
		public List<School> SearchSchoolInCollection(string word , List<School> collection)
		{
			try
			{
				var results = collection.Where(fi => fi.Name.IndexOf(word, StringComparison.OrdinalIgnoreCase) > -1).Take(100);
				return results.ToList<School> ();
			}
			catch
			{

				return new List<School>();
			}
		}

		/// <summary>
		/// An empty list is stored as an empty string, which LoadSchools reads back as nothing
		/// saved.
		/// </summary>
		public void SaveSchools()
		{
			if (UserSchools.Count == 0)
			{
				Settings.UserSchools = string.Empty;
				return;
			}
			string userSchools = JsonConvert.SerializeObject(UserSchools);
			Settings.UserSchools = userSchools;
		}

		/// <summary>
		/// When nothing is saved, this returns and stores an empty list instead of null.
		/// </summary>
		public List<School> LoadSchools()
		{
			string userSchools = Settings.UserSchools;
			List<School> loaded = new List<School>();
			if (userSchools != string.Empty)
			{
				loaded = JsonConvert.DeserializeObject<List<School>>(userSchools);
			}
			UserSchools = loaded;
			return loaded;
		}

		/// <summary>
		/// First throws when no cached menu has this SchoolId, and the catch falls through to a
		/// fetch. Example: with school 3 cached, asking for 7 fetches it, and the cache then holds
		/// 3 and 7.
		/// </summary>
		public async Task<SchoolMenu> LoadSchoolMenu(School school)
		{
			try
			{
				if (loadedMenus.Count() > 0)
				{
					SchoolMenu exMenu = loadedMenus.Where(m => m.SchoolId == school.SchoolId).First();
					return exMenu;
				}
			}
			catch (Exception e)
			{
				
			}

			MenuService service = new MenuService();
			SchoolMenu menu = await service.LoadMenu(school.SchoolId);
			loadedMenus.Add(menu);
			return menu;
		}

		public MenuItem SelectedMenuItem { get; set; }

		/// <summary>
		/// Each read builds a new list and returns five of its entries in an order taken from fresh
		/// Guids. Two reads therefore usually give different activities.
		/// </summary>
		public List<BurnActivity> CaloryBurn
		{
			get
			{
				List<BurnActivity> list = new List<BurnActivity>();
                BurnActivity activityBallet = new BurnActivity() { Id = 1, Activity = "Dance for ", SecPerCalory = 0.068, ImageOn = "menu_burn_it_ballet.png", ImageOff = "menu_burn_it_ballet_off.png" };
                BurnActivity activityBand = new BurnActivity() { Id = 2, Activity = "Play in a band for ", SecPerCalory = 0.033, ImageOn = "menu_burn_it_band.png", ImageOff = "menu_burn_it_band_off.png" };
                BurnActivity activitybaseball = new BurnActivity() { Id = 3, Activity = "Play baseball for ", SecPerCalory = 0.0569, ImageOn = "menu_burn_it_baseball.png", ImageOff = "menu_burn_it_baseball_off.png"};
                BurnActivity activitybasketball = new BurnActivity() { Id = 4, Activity = "Play basketball for ", SecPerCalory = 0.068, ImageOn = "menu_burn_it_basketball.png", ImageOff = "menu_burn_it_basketball_off.png" };
                BurnActivity activitybike = new BurnActivity() { Id = 5, Activity = "Ride a bike for ", SecPerCalory = 0.070, ImageOn = "menu_burn_it_bike.png", ImageOff = "menu_burn_it_bike_off.png"};
                BurnActivity activitybiking = new BurnActivity() { Id = 6, Activity = "Ride a bike for ", SecPerCalory = 0.068, ImageOn = "menu_burn_it_biking.png", ImageOff = "menu_burn_it_biking_off.png" };
                BurnActivity activityfootball = new BurnActivity() { Id = 7, Activity = "Play football for ", SecPerCalory = 0.090, ImageOn = "menu_burn_it_football.png", ImageOff = "menu_burn_it_football_off.png"};
                BurnActivity activitygame = new BurnActivity() { Id = 8, Activity = "Video Games for ", SecPerCalory = 0.016, ImageOn = "menu_burn_it_game.png", ImageOff = "menu_burn_it_game_off.png" };
                BurnActivity activityhockey = new BurnActivity() { Id = 9, Activity = "Play hockey for ", SecPerCalory = 0.090, ImageOn = "menu_burn_it_hockey.png", ImageOff = "menu_burn_it_hockey_off.png"};
                BurnActivity activitysoccer = new BurnActivity() { Id = 10, Activity = "Play soccer for ", SecPerCalory = 0.0794, ImageOn = "menu_burn_it_soccer.png", ImageOff = "menu_burn_it_soccer_off.png" };
                BurnActivity activitywalk = new BurnActivity() { Id = 11, Activity = "Walk for ", SecPerCalory = 0.045, ImageOn = "menu_burn_it_walk.png", ImageOff = "menu_burn_it_walk_off.png"};

				list.Add(activityBallet);
				list.Add(activityBand);
				list.Add(activitybaseball);
				list.Add(activitybasketball);
				list.Add(activitybike);
                list.Add(activityfootball);
				list.Add(activitygame);
				list.Add(activityhockey);
				list.Add(activitysoccer);
                list.Add(activitywalk);

				return list.OrderByDescending(x => Guid.NewGuid()).OrderBy(x => Guid.NewGuid()).Take(5).ToList();
			}
		}

		/// <summary>
		/// Eight allergens with Have false. Each Id is its position, 0 to 7, and each icon comes
		/// from GetAllergenIcon.
		/// </summary>
		public List<UserAllergy> GetAllergens()
		{
			List<string> allergens = new List<string> { "milk", "eggs", "fish", "shell fish", "wheat", "peanut", "treenuts", "soy bean" };
            return allergens.Select((a, index) => new UserAllergy { Name = a, Have = false, Id = index, Icon = GetAllergenIcon(a) }).ToList();
		}

		/// <summary>
		/// With nothing saved, the default allergen list is saved and returned. A saved list keeps its
		/// entries that match a default, gains the defaults it lacks and loses the rest.
		/// </summary>
		public List<UserAllergy> LoadAllergies()
		{
            string existingAllergies = Settings.UserAllergies;
            if (existingAllergies == string.Empty)
			{
                MyAllergies = GetAllergens();
                SaveAllergies();
				return MyAllergies;
			}
            var allAllergens = GetAllergens();
			var userAllergies = JsonConvert.DeserializeObject<List<UserAllergy>>(existingAllergies);
            List<UserAllergy> allergies = new List<UserAllergy>();
            foreach (var uitem in userAllergies)
            {
                try
                {
                    // First throws when no default name contains the saved name, and the empty
                    // catch then drops that entry. Because the match is a substring test, a saved
                    // "fish" is kept since "fish" and "shell fish" contain it. The merged list is
                    // not written back here.
                    allAllergens.Where(i => i.Name.IndexOf(uitem.Name, StringComparison.OrdinalIgnoreCase) > -1).First();
                    allergies.Add(uitem);
                }
                catch { }
            }
            foreach (var ditem in allAllergens)
            {
                try
                {
                    // A default with no saved entry containing its name ends up in the catch and
                    // is added with Have false. Example: if only milk and corn were saved, milk is
                    // kept, corn is dropped and the other seven defaults are added.
                    userAllergies.Where(i => i.Name.IndexOf(ditem.Name, StringComparison.OrdinalIgnoreCase) > -1).First();
                }
                catch
                {
                    allergies.Add(ditem);
                }
            }
			MyAllergies = allergies;
			return MyAllergies;
		}

        /// <summary>
        /// Exact, case-sensitive match; any other name gets an empty string.
        /// </summary>
        private string GetAllergenIcon(string name)
        {
            string icon = String.Empty;
            if (String.Equals(name, "milk"))
                icon = "icon_milk";
            else if (String.Equals(name, "eggs"))
                icon = "icon_eggs";
            else if (String.Equals(name, "fish"))
                icon = "icon_fish";
            else if (String.Equals(name, "shell fish"))
                icon = "icon_shell_fish";
            else if (String.Equals(name, "wheat"))
                icon = "icon_wheat";
            else if (String.Equals(name, "peanut"))
                icon = "icon_peanut";
            else if (String.Equals(name, "treenuts"))
                icon = "icon_treenuts";
            else if (String.Equals(name, "soy bean"))
                icon = "icon_soy_bean";

            return icon;
        }

        /// <summary>
        /// A null or empty list is stored as an empty string. LoadAllergies then rebuilds and saves
        /// the defaults.
        /// </summary>
        public void SaveAllergies()
		{
            if (MyAllergies == null || MyAllergies.Count == 0)
			{
                Settings.UserAllergies = string.Empty;
				return;
			}
            string allergens = JsonConvert.SerializeObject(MyAllergies);
            Settings.UserAllergies = allergens;
		}

		/// <summary>
		/// Chooses the parent or the child survey from Settings.UserIsParent.
		/// </summary>
		public async Task<SurveyModel> LoadSurvey()
		{
			SurveyService surveyService = new SurveyService();
			if (Settings.UserIsParent)
				return await surveyService.LoadSurvey(SurveyService.SurveyType.Parent);
			else
				return await surveyService.LoadSurvey(SurveyService.SurveyType.Child);
		}

		public async Task<bool> SubmitSurvey(SurveyResponseModel response)
		{
			SurveyService surveyService = new SurveyService();
            return await surveyService.SubmitSurvey(response);
		}

		public async Task<SchoolStepsState> LoadSchoolState(int SchoolId)
		{
			SchoolService schoolService = new SchoolService();
			SchoolStepsState state = await schoolService.LoadSchoolStats(SchoolId);
			return state;
		}

		/// <summary>
		/// The returned id is stored in Settings.StudentId, which SynchronizeUserStepsBackground
		/// sends with each step log.
		/// </summary>
		public async Task<int> RegisterForSteps()
		{
			UserService user = new UserService();
			int res = await user.RegisterStudent(InstallationId);
			Settings.StudentId = res;
			return res;
		}

		/// <summary>
		/// Uses only the first saved school. Returns null when no school is saved or when loading
		/// fails, and a failure is logged.
		/// </summary>
		public async Task<List<Rank>> LoadSchoolSteps()
		{
			try
			{
				SchoolService service = new SchoolService();
				List<School> schools = LoadSchools();
				if (schools != null && schools.Count() > 0)
				{
					School firstS = schools.First();
					List<Rank> steps = await service.LoadSchoolSteps(firstS.SchoolId);
					return steps;
				}
			}
			catch (Exception e)
			{
                Logger.Write(e, "dataManager612");
			}
			return null;
		}

        /// <summary>
        /// Logs only the steps taken since the last sync. Example: session 1200 and synced 1000
        /// queue 200, and the synced count becomes 1200. The counter moves forward before the
        /// background send runs.
        /// </summary>
        public void SynchronizeUserSteps()
		{
            int stepsToLog = Settings.SessionStepsCount - Settings.SyncStepsCount;
            Settings.SyncStepsCount += stepsToLog;
            ThreadPool.QueueUserWorkItem(o => SynchronizeUserStepsBackground(stepsToLog));
		}

        /// <summary>
        /// Queues the given count as is and leaves the session and sync counters unchanged.
        /// </summary>
        public void LogUserSteps(int steps)
        {
            ThreadPool.QueueUserWorkItem(o => SynchronizeUserStepsBackground(steps));
        }

        /// <summary>
        /// Zero or negative counts are not sent. Steps are sent only when a school is saved, and
        /// they go to the first saved school.
        /// </summary>
        public async Task SynchronizeUserStepsBackground(int stepsToLog)
        {
			if (stepsToLog < 1)
				return;
			List<School> schools = LoadSchools();
			if (schools != null && schools.Count() > 0)
			{
				School firstS = schools.First();
				UserService user = new UserService();
                await user.LogStudentSteps(stepsToLog, Settings.StudentId, firstS.SchoolId);
			}
        }

		/// <summary>
		/// Builds the ranks from random numbers rather than from a service. Schools are taken in
		/// AllSchools order, and Place and Id are the 1-based position. Each school's total is the
		/// previous total minus a random gap of 20000 to 99999, floored at 0. Example: a gap of
		/// 50000 gives the first school 99842300.
		/// </summary>
		public List<Rank> GetDistrictRank()
		{
			List<Rank> list = new List<Rank>();
			Random r = new Random();
			int i = 1;
			int total = 99892300;
			foreach (School ts in AllSchools)
			{
				int gap = r.Next(20000, 100000);
				total = total - gap;
				if (total < 0)
				{
					total = 0;
				}
				Rank item = new Rank() { Id = i, Place = i, Steps = total, Label = ts.Name };
				list.Add(item);
				i++;
			}
			return list;
		}
	}
}
