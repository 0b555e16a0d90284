/*
 * Binds School objects to list rows with a round photo, the name, an address line and, when
 * enabled at construction, a distance line in miles. Rows are recycled through a holder cached in
 * the view's Tag. The photo is loaded from its URL, with SchoolMapPin as the default drawable.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Koush;
using Refractored.Controls;
using sohAPPy.Droid.Helpers;
using sohAPPy.Shared;

namespace sohAPPy.Droid.Adapters
{
	public class SimpleSchoolAdapter : BaseAdapter<School>
    {
        Activity _context;
		public List<School> Items;
		/// <summary>
		/// Set only in the constructor; when it is false, the SubLine text and font are left as the
		/// layout has them.
		/// </summary>
		private bool _showSchoolLocation;

		public SimpleSchoolAdapter(Activity context, List<School> items, bool showSchoolLocation = false)
        {
            _context = context;
            Items = items;
			_showSchoolLocation = showSchoolLocation;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override School this[int position] { get { return Items[position]; } }
        /// <summary>
        /// Unlike the indexer, Count tolerates a null list and reports 0 rows.
        /// </summary>
        public override int Count { get {
				if (Items != null)
				{
                	return Items.Count;
				}
				return 0;
			} }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
			var item = Items[position];
            SchoolItemViewHolder holder = null;
            var view = convertView;

			if (view != null)
				holder = view.Tag as SchoolItemViewHolder;
            
            if (holder == null)
            {
                holder = new SchoolItemViewHolder();
				view = _context.LayoutInflater.Inflate(Resource.Layout.SimpleRowSchoolItem, null);

				holder.Photo = view.FindViewById<CircleImageView>(Resource.Id.imgSchool);
				holder.Name = view.FindViewById<TextView>(Resource.Id.tvName);
				holder.Address = view.FindViewById<TextView>(Resource.Id.tvAddress);
				holder.SubLine = view.FindViewById<TextView>(Resource.Id.tvMiles);

				view.Tag = holder;
            }

			// Schools without a photo URL skip the image load entirely.
			if (item.Photo != null && !string.IsNullOrWhiteSpace(item.Photo.Url))
			{
				UrlImageViewHelper.SetUrlDrawable (holder.Photo, item.Photo.Url, Resource.Drawable.SchoolMapPin);
			}
			
			holder.Name.Text = item.Name;
			holder.Name.Typeface = CustomFonts.RobotoRegular;

			// A null State gives an empty third part, so the line ends in ", ".
			holder.Address.Text = string.Format ("{0}, {1}, {2}", item.Address, item.City, item.State != null ? item.State.Abbreviation : "");
            holder.Address.Typeface = CustomFonts.RobotoRegular;

			if (_showSchoolLocation)
			{
				if (item.Location != null)
				{
					if (item.Location.Distance != null)
					{
						// Distance is rounded to a whole number, divided by 1609.344 metres per
						// mile and rounded to two decimals: 2500.4 becomes 2500, then 1.553...,
						// and is shown as "1.55 miles away".
						var miles = Math.Round ((int)Math.Round (item.Location.Distance.Value) / 1609.344, 2);

						holder.SubLine.Text = string.Format ("{0} miles away", miles);
					}
				}
				holder.SubLine.Typeface = CustomFonts.RobotoMedium;
			}

            return view;
        }

		public class SchoolItemViewHolder : Java.Lang.Object
		{
			public ImageView Photo { get; set; }
			public TextView Name { get; set; }
			public TextView Address { get; set; }
			public TextView SubLine { get; set; }
		}

    }
}
