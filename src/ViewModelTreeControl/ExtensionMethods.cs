/*
 * Flattens a category subtree into one lazy sequence for selection queries.
 */
using System.Collections.Generic;

namespace ViewModelTreeControl
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// get all child in category classes
        /// </summary>
        /// <param name="_Category"></param>
        /// <returns></returns>
        public static IEnumerable<Category> AllChildren(this Category _Category)
        {
            foreach (Category category in _Category.Categories)
            {
                yield return category;

                if (category != null)
                {
                    foreach (var child in category.AllChildren())
                    {
                        yield return child;
                    }
                }
            }
        }
    }
}
