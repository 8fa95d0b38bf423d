/*
 * Names a thumbnail size in pixels; FilePrefix appends a hyphen to the name, so "Small" gives
 * "Small-".
 */
namespace PelneNo.Model.Files
{
    public class ThumbNail
    {
        public string Name { get; set; }
        public int SizeInPixels { get; set; }

        public string FilePrefix
        {
            get
            {
                return $"{Name}-";
            }
        }

        public ThumbNail(string name, int sizeInPixels)
        {
            Name = name;
            SizeInPixels = sizeInPixels;
        }
    }
}
