/*
 * One entry of a customer's activity log: the activity and action, their title and description, an
 * optional parent and asset, the owner, and the raw PayLoad as text. ParentId and AssetId are
 * nullable, so entries without a parent or asset leave them null.
 */
using System;

namespace PelneNo.Model
{
    public class ActivityLogItem
    {
        public int Id { get; set; }
        public int CustomerId { get; set; }
        public DateTime ActivityDate { get; set; }
        public string Activity { get; set; }
        public string Action { get; set; }
        public string PayLoad { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int ActivityId { get; set; }
        public int? ParentId { get; set; }
        public string ParentActivity { get; set; }
        public string ParentDescription { get; set; }
        public int? AssetId { get; set; }
        public string ActivityOwner { get; set; }
        public string ActivityOwnerUserId { get; set; }
    }
}
