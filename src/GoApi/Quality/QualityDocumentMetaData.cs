/*
 * Metadata for one stored quality document, as listed by
 * QualityDocumentationService.GetDocumentList. Every setter is internal, so callers only read
 * these values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using GoApi.Client;
using GoApi.Core;

namespace GoApi.Quality
{
    public class QualityDocumentMetaData : DataObject
    {
        /// <summary>
        /// A plain long, unlike the nullable keys of the other records here.
        /// </summary>
        [Key] public long Id { get; internal set; }
        public long EntityId { get; internal set; }
        public string Name { get; internal set; }
        public string FileExtension { get; internal set; }
        public long FileSize { get; internal set; }
        public DateTimeOffset Modified { get; internal set; }
        public string ModifiedBy { get; internal set; }
        public bool IsLocked { get; internal set; }
        public decimal? Version { get; internal set; }
        public SigningStatus? SigningStatus { get; internal set; }
        public DateTimeOffset Uploaded { get; internal set; }
        public string UploadedBy { get; internal set; }
        public int NoteCount { get; internal set; }
        public DateTime? ValidFrom { get; internal set; }
        /// <summary>
        /// Year is optional, while Period is a non-nullable Months value and so always holds a
        /// value.
        /// </summary>
        public int? Year { get; internal set; }
        public Months Period { get; internal set; }
        public string QualityTaskName { get; internal set; }
        /// <summary>
        /// A sequence of texts, so it can hold several rejection reasons.
        /// </summary>
        public IEnumerable<string> RejectReason { get; internal set; }
        public DocumentSubContextType DocumentSubContextType { get; internal set; }
    }
}
