/*
 * Binds a list of allergen name strings to rows that show an icon, the name and a warning image.
 * GetView reuses a recycled row when its Tag holds a view holder, and otherwise inflates a new row
 * and caches its child views in the Tag. SetAllergenStyle then chooses the on or off icon, the
 * text colour and whether the warning shows, based on Allergic.IsUserAllergic.
 */
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using sohAPPy.Droid.Helpers;
using sohAPPy.Shared;

namespace sohAPPy.Droid.Adapters
{
    public class AllergenAdapter : BaseAdapter<string>
    {
        Activity _context;
        /// <summary>
        /// The caller's list is shared, not copied; Count and the indexer read it directly, so it
        /// must not be null.
        /// </summary>
        public List<string> Items;

        public AllergenAdapter(Activity context, List<string> items)
        {
            _context = context;
            Items = items;
        }

        /// <summary>
        /// Ids are just positions, so an item's id changes when items are inserted or removed
        /// before it.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override string this[int position] { get { return Items[position]; } }
        public override int Count { get { return Items.Count; } }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = Items[position];
            AllergenItemViewHolder holder = null;
            var view = convertView;

			// A recycled row whose Tag is not an AllergenItemViewHolder falls through to inflating
			// a fresh row.
			if (view != null)
				holder = view.Tag as AllergenItemViewHolder;

            if (holder == null)
            {
                holder = new AllergenItemViewHolder();
                view = _context.LayoutInflater.Inflate(Resource.Layout.AllergenRowItem, null);

                holder.Image = view.FindViewById<ImageView>(Resource.Id.imgAllergen);
                holder.Name = view.FindViewById<TextView>(Resource.Id.tvAllergen);
                holder.Warning = view.FindViewById<ImageView>(Resource.Id.imgWarning);

                view.Tag = holder;
            }

            holder.Name.Text = item;
            holder.Name.Typeface = CustomFonts.RobotoRegular;
            SetAllergenStyle(holder, item);

            return view;
        }

        void SetAllergenStyle(AllergenItemViewHolder holder, string allergen)
        {
			// The icon name is built from the lowercased name, e.g. "Soy Bean" becomes
			// "icon_on_bean" or "icon_off_bean", and "Shell Fish" "icon_on_shell_fish".
			var lowerAllergen = allergen.ToLower();
			if (lowerAllergen.Equals("soy bean"))
			{
				lowerAllergen = "bean";
			}
			else if (lowerAllergen.Equals("shell fish"))
			{
				lowerAllergen = "shell_fish";
			}

            string allergenImage = string.Empty;

            // A new Allergic is created for every row bound, and it is given the name in its
            // original case, not the lowered icon key.
            var allergic = new Allergic();

            if (allergic.IsUserAllergic(allergen))
            {
				allergenImage = string.Format("icon_on_{0}", lowerAllergen);
                holder.Name.SetTextColor(Color.ParseColor("#E3001B"));
                holder.Warning.Visibility = ViewStates.Visible;
            }
            else
            {
				allergenImage = string.Format("icon_off_{0}", lowerAllergen);
                holder.Name.SetTextColor(Color.ParseColor("#262626"));
                holder.Warning.Visibility = ViewStates.Gone;
            }

			// The fully qualified "package:drawable/name" form lets the type argument be null;
			// GetIdentifier returns 0 when no drawable of that name exists.
			int resourceId = _context.Resources.GetIdentifier(_context.PackageName + ":drawable/" + allergenImage, null, _context.PackageName);
            holder.Image.SetImageResource(resourceId);
        }

        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in View.Tag, which holds Java objects.
        /// </summary>
        public class AllergenItemViewHolder : Java.Lang.Object
        {
            public ImageView Image { get; set; }
            public TextView Name { get; set; }
            public ImageView Warning { get; set; }
        }
    }
}
