/*
 * Static console logger; exception output is printed only while DebugEnabled is true, and it is
 * false until set. WriteJson serializes an object with Json.NET and passes the text to
 * Write(string).
 */
using System;
using System.Net.Http;

using Android.Util;
using Android.App;

using Newtonsoft.Json;

namespace sohAPPy.Shared
{
	public class Logger
	{
		public static bool DebugEnabled;

        public static void Write(string message)
        {
        }
        public static void Write(Exception e, string index = "")
        {
            // The index text is printed as given and is empty by default.
            if (DebugEnabled)
            {
                System.Console.WriteLine("\\\\\\\\\\\\\\\\\\\\\\\\\\EXCEPTION OCCURED////////////////////////////");
                System.Console.WriteLine("INDEX : " + index);
                System.Console.WriteLine("{0}", e.Message);
                System.Console.WriteLine("{0}", e.StackTrace);
                System.Console.WriteLine("\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\/END//////////////////////////////////");
            }
        }
        public static void WriteJson(Object item)
        {
            Write(JsonConvert.SerializeObject(item));
        }
	}
}
