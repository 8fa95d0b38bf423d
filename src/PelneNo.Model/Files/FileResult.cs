/*
 * Builds a file view from a FileInfo by copying its id, name, preview flag, content type,
 * extension and size. Url and PreviewUrl stay null until set, and the derived properties follow
 * the same rules as FileInfo's.
 */
using PelneNo.Model.Document;
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.Files
{
    public class FileResult
    {
        /// <summary>
        /// fileInfo must not be null; its values are copied once, so later changes to it are not
        /// reflected here.
        /// </summary>
        public FileResult(FileInfo fileInfo)
        {
            Id = fileInfo.Id;
            FileName = fileInfo.FileName;
            HasPreview = fileInfo.HasPreview;
            ContentType = fileInfo.ContentType;
            FileExtension = fileInfo.FileExtension;
            FileSizeInKb = fileInfo.FileSizeInKb;
        }

        public string Id { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// With a preview, "plan.png" becomes "tn_plan.png".
        /// </summary>
        public string PreviewFileName
        {
            get
            {
                if (HasPreview)
                {
                    return "tn_" + FileName;
                }
                else
                {
                    return FileName;
                }
            }
        }
        /// <summary>
        /// Strips Id plus a hyphen, so Id "a1" with "a1-plan.png" gives "plan.png".
        /// </summary>
        public string Name { get { return FileName.Replace(Id + "-", ""); } }
        public string Url { get; set; }
        public string PreviewUrl { get; set; }
        public string ContentType { get; set; }
        public string FileExtension { get; set; }
        public bool HasPreview { get; set; }
        public long FileSizeInKb { get; set; }

        public string MimeType
        {
            get
            {
                if (FileExtension == ".jpg" || FileExtension == ".jpeg")
                {
                    return "image/jpeg";
                }
                else
                {
                    return ContentType;
                }
            }
        }

        /// <summary>
        /// The extension is lower-cased before matching, so a null FileExtension throws.
        /// </summary>
        public bool IsImage
        {
            get
            {
                return new List<string> { ".jpeg", ".jpg", ".png" }.Any(ext => ext == FileExtension.ToLower());
            }
        }



    }
}
