/*
 * Holds a list of favourite board settings, which starts empty.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Favorites
{
    public class FavoriteBoardSettings
    {
        public List<FavoriteBoardSetting> Settings { get; set; } = new List<FavoriteBoardSetting>();
    }
}
