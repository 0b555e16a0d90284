/*
 * Recipe data delivered with menus: a Recipe carries its allergens as a list of strings and a
 * Nutrition block whose values are all strings, while RecipeAllergens models allergens as one bool
 * per kind.
 */
using System.Collections.Generic;

namespace sohAPPy.Shared
{
    public class Recipe
    {
        public int RecipeId { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }

        /// <summary>
        /// These allergens are free strings; nothing here maps them to the bool fields of
        /// RecipeAllergens.
        /// </summary>
        public List<string> Allergens { get; set; }
        public Nutrition Nutrition { get; set; }

    }

    /// <summary>
    /// A fixed set of eleven allergen flags; adding a new kind needs a new property.
    /// </summary>
    public class RecipeAllergens
    {
        public int RecipeAllergensId { get; set; }
        public bool Milk { get; set; }
        public bool Eggs { get; set; }
        public bool Fish { get; set; }
        public bool ShellFish { get; set; }
        public bool Wheat { get; set; }
        public bool Peanut { get; set; }
        public bool TreeNuts { get; set; }
        public bool SoyBean { get; set; }
        public bool Gluten { get; set; }
        public bool Msg { get; set; }
        public bool Mustard { get; set; }
    }

    public class Nutrition
    {
        public int RecipeNutritionId { get; set; }
        /// <summary>
        /// Every nutrient is a string, so amounts and units arrive as sent and must be parsed
        /// before any arithmetic.
        /// </summary>
        public string Calories { get; set; }
        public string Gram { get; set; }
        public string TotalFat { get; set; }
        public string TransFat { get; set; }
        public string SaturatedFat { get; set; }
        public string CaloriesFromFat { get; set; }
        public string Sodium { get; set; }
        public string Fiber { get; set; }
        public string Protein { get; set; }
        public string Cholesterol { get; set; }
        public string Carbs { get; set; }
        public string Iron { get; set; }
        public string Calcium { get; set; }
        public string Sugars { get; set; }
        public string Measure { get; set; }
        public string VitaminC { get; set; }
        public string VitaminIU { get; set; }
        public string Water { get; set; }
        public string Ash { get; set; }
        public string Ingredients { get; set; }
        public string PreparationInstructions { get; set; }

    }


}
