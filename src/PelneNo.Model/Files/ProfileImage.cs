/*
 * Holds a profile image file name, given at construction, and URLs for four image sizes.
 */
namespace PelneNo.Model.Files
{
    public class ProfileImage
    {
        public string FileName { get; set; }

        public ProfileImage(string fileName)
        {
            FileName = fileName;
        }

        public string ExtraSmallImageUrl { get; set; }
        public string SmallImageUrl { get; set; }
        public string MediumImageUrl { get; set; }
        public string LargeImageUrl { get; set; }
    }
}
