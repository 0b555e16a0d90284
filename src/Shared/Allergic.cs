/*
 * Decides whether a food's allergen names hit any allergy the current user has marked, by
 * intersecting them case-insensitively with the allergies held by the container's DataManager.
 * Every public check goes through getIntersectedList, and a separate static lookup maps allergen
 * names to icon resource names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace sohAPPy.Shared
{
    public class Allergic
    {
        /// <summary>
        /// Returns the user allergies that have Have set and whose names equal one of the given
        /// allergens, ignoring case, in the user's own list order. For example, allergens ["Milk",
        /// "Soy"] and a marked "milk" give one entry. Null or empty input, no marked allergy, or an
        /// exception while filtering gives an empty list.
        /// </summary>
        List<UserAllergy> getIntersectedList(List<string> allergens)
        {
            if(allergens == null || allergens.Count() == 0)
            {
                return new List<UserAllergy>();
            }
            var dm = TinyIoC.TinyIoCContainer.Current.Resolve<DataManager>();

			// Allergies are loaded only on first need; later calls reuse whatever MyAllergies
			// already holds.
			if (dm.MyAllergies == null) {
				dm.LoadAllergies();
			}

            var userAllergies = dm.MyAllergies;
            try
            {
                // Returns early when nothing is marked; an exception here is swallowed and the
                // filter below still runs.
                if (userAllergies.Where(x => x.Have).ToList().Count == 0)
                {
                    return new List<UserAllergy>();
                }
            }
            catch
            {
            }

            try
            {
                // The allergen list is lowercased again for each user allergy; a null name on either
                // side matches nothing.
                var list = userAllergies.Where(x => x.Have && x.Name != null && allergens.Select(y => y?.ToLower()).Contains(x.Name.ToLower())).ToList();
                if (list != null)
                {
                    return list;
                }
            }
            catch (Exception e)
            {
            }
            return new List<UserAllergy>();
        }

        public bool IsUserAllergic(List<string> allergens)
        {
			if (getIntersectedList(allergens).Count () > 0)
            {
                return true;
            }
            return false;
        }

        public string GetFirstAllergicImageName(List<string> allergens)
        {
            var list = getIntersectedList(allergens);
			if (list.Count () > 0)
            {
                // The icon comes from the first match in the user's allergy order, not from the
                // order of the given allergens.
                return list.First().Icon;
            }
            return string.Empty;
        }

        public bool IsUserAllergic(string allergen)
        {
            var list = new List<string>();
            list.Add(allergen);
			if (getIntersectedList(list).Count () > 0)
            {
                return true;
            }
            return false;
        }

		public int AllergyCount(List<string> allergens)
		{
			// Counts matched user allergies, so repeating an allergen in the input does not raise
			// the count.
			return getIntersectedList(allergens).Count();
		}

        public static string GetIconString(string name)
        {
            string icon = string.Empty;
            // The comparison is exact after lowercasing, so "Shell Fish" yields "icon_shell_fish",
            // while "shellfish" or "Milk " yield an empty string; a null name throws here.
            name = name.ToLower();
            if (string.Equals(name, "milk"))
            {
                icon = "icon_milk";
            }
            else if (string.Equals(name, "eggs"))
            {
                icon = "icon_eggs";
            }
            else if (string.Equals(name, "fish"))
            {
                icon = "icon_fish";
            }
            else if (string.Equals(name, "shell fish"))
            {
                icon = "icon_shell_fish";
            }
            else if (string.Equals(name, "wheat"))
            {
                icon = "icon_wheat";
            }
            else if (string.Equals(name, "peanut"))
            {
                icon = "icon_peanut";
            }
            else if (string.Equals(name, "treenuts"))
            {
                icon = "icon_treenuts";
            }
            else if (string.Equals(name, "soy bean"))
            {
                icon = "icon_soy_bean";
            }
            return icon;
        }
    }
}
