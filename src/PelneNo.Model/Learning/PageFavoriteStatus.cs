/*
 * Holds a list of favorites together with its count.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.Learning
{
    public class PageFavoriteStatus
    {
        public PageFavoriteStatus() : base()
        {
        }

        public PageFavoriteStatus(List<Favorite> favorites) : base()
        {
            // Total is counted once here and does not follow later changes to Favorites; a null
            // list throws.
            Total = favorites.Count();
            Favorites = favorites;
        }

        public int Total { get; set; }
        public List<Favorite> Favorites { get; set; }
    }
}
