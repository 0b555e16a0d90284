/*
 * Serves a caller-built list of fragments to a ViewPager and gives each page a title for tab
 * strips.
 */
using System.Collections.Generic;
using Android.Support.V4.App;
using Java.Lang;

namespace sohAPPy.Droid.Adapters
{
	public class SimpleViewPagerAdapter : FragmentStatePagerAdapter
	{
		List<Fragment> _fragments = new List<Fragment>();
		List<string> _titles = new List<string>();

		public SimpleViewPagerAdapter(FragmentManager fm) : base (fm) {}

		/// <summary>
		/// Fragments and titles are appended together, so index i of both lists describes the same
		/// page.
		/// </summary>
		public void AddFragment(Fragment fragment, string title)
		{
			_fragments.Add(fragment);
			_titles.Add(title);
		}

		public override int Count
		{
			get
			{
				return _fragments.Count;
			}
		}

		public override Fragment GetItem(int position)
		{
			return _fragments[position];
		}

		/// <summary>
		/// The title is wrapped in a Java string because the pager expects an ICharSequence.
		/// </summary>
		public override ICharSequence GetPageTitleFormatted(int position) 
		{
			return new Java.Lang.String(_titles[position]);
		}
	}
}
