/*
 * Registers a device, logs steps and keeps the current UserModel in Settings. SaveUser writes the
 * user as JSON to Settings.EncryptedUser, and LoadUser reads it back into User. DeleteUserAccount
 * clears the stored values and User.
 */
using Newtonsoft.Json;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace sohAPPy.Shared
{
    public class UserService :BaseService
    {
        public UserModel User { get; set; }
        #region Service Protocol
        public async Task<int> RegisterStudent(string deviceId)
        {
            var url = Constants.ApiUrl + "childUser?deviceUniqueIdentifier=" + deviceId;
            var result = await GetAsync(url);

            if (IsSuccessed)
            {
                // The reply body must be a bare integer; int.Parse throws on anything else, and
                // the exception is not caught here.
                return int.Parse(result);
            }
            Console.WriteLine("user Api Failed " + ErrorMessage);
            // A return value of 0 stands for a failed registration.
            return 0;
        }

        public async Task LogStudentSteps(int steps, int StudentId, int SchoolId)
        {
            var url = Constants.ApiUrl + "steps/logSteps/" + StudentId + "/" + SchoolId + "/" + steps;
            await GetAsync(url);
        }


        public void DeleteUserAccount()
        {
            Settings.ADUser = false;
            Settings.EncryptedUser = string.Empty;
            Settings.UserObjectId = string.Empty;
            User = null;
        }

        public void SaveUser(UserModel user)
        {
            Settings.EncryptedUser = JsonConvert.SerializeObject(user);
        }

        public UserModel LoadUser()
        {
            // Returns null when nothing is saved; otherwise it also refreshes User with the loaded
            // copy.
            if (Settings.EncryptedUser != string.Empty)
            {
                User = JsonConvert.DeserializeObject<UserModel>(Settings.EncryptedUser);
                return User;
            }
            return null;
        }
        #endregion
    }
}
