/*
 * Binds UserAllergy items to card cells that show an icon and a capitalised name. A cell's look
 * depends only on the item's Have flag. When Have is set, the cell gets the on icon, the allergic
 * text colour and a card elevation of 3; otherwise it gets the off icon, the default colour and a
 * flat card. Cells are recycled through a view holder kept in the view's Tag.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using sohAPPy.Droid.Helpers;
using sohAPPy.Shared;
using Math = System.Math;

namespace sohAPPy.Droid.Adapters
{
    public class AllergyGridAdapter : BaseAdapter<UserAllergy>
    {
        Activity _context;
        /// <summary>
        /// Callers share this list, and it must not be null because Count reads it without a check.
        /// </summary>
        public List<UserAllergy> Items;

        public AllergyGridAdapter(Activity context, List<UserAllergy> items)
        {
            _context = context;
            Items = items;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override UserAllergy this[int position] { get { return Items[position]; } }
        public override int Count { get { return Items.Count; } }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = Items[position];
            AllergyItemViewHolder holder = null;
            var view = convertView;

			if (view != null)
				holder = view.Tag as AllergyItemViewHolder;

            // A fresh cell is inflated only when there is no recycled view or its Tag is not this
            // holder type; the child views found are then cached in the Tag.
            if (holder == null)
            {
				holder = new AllergyItemViewHolder();
                view = _context.LayoutInflater.Inflate(Resource.Layout.AllergyGridRowItem, null);

				holder.Wrapper = view.FindViewById<CardView>(Resource.Id.relativeLayoutWrapper);
                holder.Icon = view.FindViewById<ImageView>(Resource.Id.imgAlergyIcon);
                holder.Name = view.FindViewById<TextView>(Resource.Id.tvAlergyName);

                view.Tag = holder;
            }

			holder.Name.Text = UppercaseFirst(item.Name);
			holder.Name.Typeface = CustomFonts.RobotoRegular;

            SetAllergyStyle(holder, item.Name, item.Have);

			return view;
		}

        void SetAllergyStyle(AllergyItemViewHolder holder, string allergen, bool isOn)
        {
            string allergenImage;

            // The icon key is the lowercased name, with two multi-word names remapped; e.g.
            // "Peanut" with Have false resolves to icon_off_peanut.
            var lowerAllergen = allergen.ToLower();
            if (lowerAllergen.Equals("soy bean"))
            {
                lowerAllergen = "bean";
            } 
            else if (lowerAllergen.Equals("shell fish"))
            {
                lowerAllergen = "shell_fish";
            }

			allergenImage = isOn ? string.Format("icon_on_{0}", lowerAllergen) :
			                        string.Format("icon_off_{0}", lowerAllergen);

            // GetIdentifier yields 0 when the package has no drawable with that name.
            int resourceId = _context.Resources.GetIdentifier(_context.PackageName + ":drawable/" + allergenImage, null, _context.PackageName);
			holder.Icon.SetImageResource(resourceId);
            holder.Name.SetTextColor(isOn ? Color.ParseColor("#E3001B") : Color.ParseColor("#262626"));
            // The raised card (elevation 3) marks the allergies the user has; the others lie flat.
            holder.Wrapper.CardElevation = isOn ? 3 : 0;
		}

		/// <summary>
		/// Uppercases only the first character and keeps the rest as given, e.g. "peanut" becomes
		/// "Peanut"; null or empty input yields an empty string.
		/// </summary>
		string UppercaseFirst(string allergyName)
		{
			if (string.IsNullOrEmpty(allergyName))
			{
				return string.Empty;
			}

			return char.ToUpper(allergyName[0]) + allergyName.Substring(1);
		}

		public class AllergyItemViewHolder : Java.Lang.Object
        {
			public ImageView Icon { get; set; }
			public TextView Name { get; set; }
			public CardView Wrapper { get; set; }
		}
	}
}
