/*
 * Defines four thumbnail sizes of 30, 90, 180 and 300 pixels and lists them smallest first. Each
 * getter builds a new ThumbNail, so changing a returned instance never affects later results.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Files
{
    public class ThumnailSizes
    {
        public static ThumbNail ExtraSmall
        {
            get
            {
                return new ThumbNail("ExtraSmall", 30);
            }
        }

        public static ThumbNail Small
        {
            get
            {
                return new ThumbNail("Small", 90); 
            }
        }

        public static ThumbNail Medium
        {
            get
            {
                return new ThumbNail("Medium", 180); 
            }
        }

        public static ThumbNail Large
        {
            get
            {
                return new ThumbNail("Large", 300);
            }
        }

        public static List<ThumbNail> All
        {
            get
            {
                // Calls each getter in turn, so every read returns four fresh instances.
                return new List<ThumbNail> { ExtraSmall, Small, Medium, Large };
            }
        }
    }
}
