/*
 * Binds School objects to swipeable list rows that show a photo, name, address and an optional
 * distance in miles. It must be hosted by a MySchoolsActivity and used in a SwipeListView.
 * RemoveView hands the removed school to the activity's SelectedSchool. GetView passes each row
 * back to the SwipeListView and then fills it the same way as the simple school list.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Koush;
using Refractored.Controls;
using sohAPPy.Droid.Activities;
using sohAPPy.Droid.Helpers;
using sohAPPy.Shared;

namespace sohAPPy.Droid.Adapters
{
	public class SwipeSchoolAdapter : BaseAdapter<School>
    {
        Activity _context;
		public List<School> Items;
		private bool _showSchoolLocation;

		public SwipeSchoolAdapter(Activity context, List<School> items, bool showSchoolLocation = false)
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
		/// The school is stored on the activity before RemoveAt; read afterwards, the same index
		/// would give the next school. The context must be a MySchoolsActivity, or the access
		/// throws a NullReferenceException.
		/// </summary>
		public void RemoveView(int position)
		{
			(_context as MySchoolsActivity).SelectedSchool = Items[position];
			Items.RemoveAt(position);
			NotifyDataSetChanged();
		}

        /// <summary>
        /// Unlike the simple school adapter, this does not guard against a null list.
        /// </summary>
        public override int Count { get { return Items.Count; } }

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
				view = _context.LayoutInflater.Inflate(Resource.Layout.SwipeRowSchoolItem, null);

				holder.Photo = view.FindViewById<CircleImageView>(Resource.Id.imgSchool);
				holder.Name = view.FindViewById<TextView>(Resource.Id.tvName);
				holder.Address = view.FindViewById<TextView>(Resource.Id.tvAddress);
				holder.SubLine = view.FindViewById<TextView>(Resource.Id.tvMiles);

				view.Tag = holder;
			}

			((FortySevenDeg.SwipeListView.SwipeListView)parent).Recycle(view, position);

			if (item.Photo != null && !string.IsNullOrWhiteSpace(item.Photo.Url))
			{
				UrlImageViewHelper.SetUrlDrawable (holder.Photo, item.Photo.Url, Resource.Drawable.SchoolMapPin);
			}

			holder.Name.Text = item.Name;
			holder.Name.Typeface = CustomFonts.RobotoRegular;

			holder.Address.Text = string.Format ("{0}, {1}, {2}", item.Address, item.City, item.State != null ? item.State.Abbreviation : "");
            holder.Address.Typeface = CustomFonts.RobotoRegular;

			if (_showSchoolLocation)
			{
				if (item.Location != null)
				{
					if (item.Location.Distance != null)
					{
						// This is the same conversion as the simple list: 804.7 rounds to 805, and
						// 805 / 1609.344 gives 0.50021, shown as "0.5 miles away".
						var miles = Math.Round ((int)Math.Round (item.Location.Distance.Value) / 1609.344, 2);

						holder.SubLine.Text = string.Format ("{0} miles away", miles);
					}
				}
				holder.SubLine.Typeface = CustomFonts.RobotoMedium;
			}

			return view;
		}

		/// <summary>
		/// This holder is a separate type from the simple adapter's holder of the same name, so the
		/// as-check never accepts a row from the other adapter.
		/// </summary>
		public class SchoolItemViewHolder : Java.Lang.Object
		{
			public ImageView Photo { get; set; }
			public TextView Name { get; set; }
			public TextView Address { get; set; }
			public TextView SubLine { get; set; }
		}

    }
}
