/*
 * Represents a message with its title and text, sender and recipient, customer and optional
 * parent, asset and project ids. It also carries a read time, public and deleted flags, and
 * attachments, files and assets.
 */
using PelneNo.Model.Document;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace PelneNo.Model.Messaging
{
    public class Message
    {

        /// <summary>
        /// Both collections start empty, so callers can add to them without a null check.
        /// </summary>
        public Message()
        {
            Attachments = new List<MessageAttachment>();
            Assets = new List<MessageAsset>();
        }
        public int Id { get; set; }
        public int? ParentId { get; set; }
        public DateTime SendTime { get; set; }

        public string Title { get; set; }
        public string Text { get; set; }

        public string SenderUserId { get; set; }
        public string SenderName { get; set; }

        public int CustomerId { get; set; }
        public int? AssetId { get; set; }
        public int? ProjectId { get; set; }

        public string RecipientUserId { get; set; }
        public string RecipientName { get; set; }

        public DateTime? ReadTime { get; set; }

        public bool IsPublic { get; set; }
        public bool IsDeleted { get; set; }

        public ICollection<MessageAttachment> Attachments { get; set; }

        /// <summary>
        /// NotMapped keeps Files out of the database mapping, and it is not initialized, so it
        /// stays null until set.
        /// </summary>
        [NotMapped]
        public List<FileInfo> Files { get; set; }

        public ICollection<MessageAsset> Assets { get; set; }
    }
}
