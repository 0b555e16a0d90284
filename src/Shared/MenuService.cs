/*
 * Posts a one-element JSON array of school ids to the menu endpoint and returns the first
 * SchoolMenu in the reply, or null when the call fails or the list is empty.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Linq;
using System.Net.Http;

namespace sohAPPy.Shared
{
    public class MenuService : BaseService
    {
        public async Task<SchoolMenu> LoadMenu(int SchoolId)
        {
            var url = Constants.ApiUrl + "menu/schools";

            // The endpoint takes a list, so the single id is wrapped: 42 is sent as [42].
            var httpContent = new StringContent(JsonConvert.SerializeObject(new List<int>() { SchoolId }), Encoding.UTF8, "application/json");
            var result = await PostAsync(url, httpContent);
            if (IsSuccessed)
            {
                var menu = JsonConvert.DeserializeObject<List<SchoolMenu>>(result);
                // First throws on an empty list and on a null one; the catch turns either case
                // into null.
                try
                {
                    return menu.First();
                }
                catch
                {
                    return null;
                }
            }
            else
            {
                System.Console.WriteLine("LoadMenu Api call Failed : " + ErrorMessage);
                return null;
            }
        }
    }
}
