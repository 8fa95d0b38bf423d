/*
 * Finds img tags in HTML and splits a tag's src into a URL, a file name and a file info id.
 * GetPelneNoImagesInHTMLString returns tag strings, and GetImageUrl parses one such tag at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PelneNo.Model.Images
{
    public class BlobStorageImageUrl
    {
        public string SourceString { get; set; }
        public string UrlPart { get; set; }
        public Uri Uri { get; set; }
        public string FileName { get; set; }
        public string FileInfoId { get; set; }

        public static string CleanAndTrimLineBreaks(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
                return string.Empty;

            // Environment.NewLine is replaced first and then any lone CR or LF, so every line
            // break becomes a single space.
            return input.Trim().Replace(Environment.NewLine, " ").Replace('\r', ' ').Replace('\n', ' ');
        }

        public static BlobStorageImageUrl GetImageUrl(string imageSource)
        {
            imageSource = CleanAndTrimLineBreaks(imageSource);

            var blobStorageImageUrl = new BlobStorageImageUrl();

            // Line breaks were flattened beforehand because '.' does not match a newline. Only the
            // first quoted src is read, and no match gives an empty string, which leaves Uri and
            // FileName null.
            blobStorageImageUrl.SourceString = Regex.Match(imageSource, "<img.+?src=[\"'](.+?)[\"'].*?>", RegexOptions.IgnoreCase).Groups[1].Value;
            // Keeps only the part before the first '?', dropping any query string.
            blobStorageImageUrl.UrlPart = blobStorageImageUrl.SourceString.Split('?')[0];
            Uri.TryCreate(blobStorageImageUrl.UrlPart, UriKind.Absolute, out Uri uri);
            blobStorageImageUrl.Uri = uri;
            // Takes the second path segment: "/images/a1-plan.png" splits into "", "images" and
            // "a1-plan.png" and gives "a1-plan.png". A path with a single segment gives null.
            blobStorageImageUrl.FileName = uri?.LocalPath.Split('/').ElementAtOrDefault(2);

            // File names shorter than 36 characters leave FileInfoId null; longer names supply
            // their first 36 characters.
            if (!string.IsNullOrWhiteSpace(blobStorageImageUrl.FileName) && blobStorageImageUrl.FileName.Length >= 36)
            {
                blobStorageImageUrl.FileInfoId = blobStorageImageUrl.FileName.Substring(0, 36);
            }

            return blobStorageImageUrl;
        }

        public static List<string> GetPelneNoImagesInHTMLString(string htmlString)
        {
            var images = new List<string>();

            // Matches whole img tags, case-insensitively; htmlString must not be null.
            var regex = new Regex("<(img)\\b[^>]*>", RegexOptions.IgnoreCase);
            var matches = regex.Matches(htmlString);

            for (var i = 0; i < matches.Count; i++)
            {
                if (!matches[i].Value.Contains("data:image")) // skip pasted images
                {
                    images.Add(matches[i].Value);
                }
            }

            return images;
        }
    }
}
