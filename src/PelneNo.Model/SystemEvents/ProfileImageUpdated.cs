/*
 * Wraps a user and their new ProfileImage in UserProfileImage and logs the update under the
 * "FileInfo" label. The image file name becomes the description.
 */
using System.IO;
using PelneNo.Model.Users;
using PelneNo.Model.Files;

namespace PelneNo.Model.SystemEvents
{
    public class ProfileImageUpdated : DigiEvent<UserProfileImage>
    {

        public ProfileImageUpdated(UserProfileImage payLoad) : base("FileInfo", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "updated profile image";
            // Image must be set on the payload, otherwise reading FileName throws a
            // NullReferenceException.
            result.Description = PayLoad.Image.FileName;
            return result;
        }

    }

    public class UserProfileImage
    {
        public UserInfo UserInfo { get; set; }

        /// <summary>
        /// Fills only UserInfo and Image; the separate User property keeps its default null until
        /// it is assigned.
        /// </summary>
        public UserProfileImage(UserInfo userInfo, ProfileImage image)
        {
            UserInfo = userInfo;
            Image = image;
        }

        public UserInfo User { get; set; }
        public ProfileImage Image { get; set; }
    }


}
