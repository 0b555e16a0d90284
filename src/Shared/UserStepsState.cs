/*
 * Plain holder of a user's step progress: progress values are doubles, step counts and ranks are
 * ints, and it contains no logic.
 */
using System.Net.Http;
using Android.App;
using Android.Graphics;
using Android.Widget;

namespace sohAPPy.Shared
{
	public class UserStepsState
	{
        public double CurrentProgress { get; set; }
        public double Targetprogress { get; set; }
        public bool UserIsFirst { get; set; }
        public int StepsToNextRank { get; set; }
        public int StepsNow { get; set; }
        public int CurrentRank { get; set; }
        public int NextRank { get; set; }
	}
}
