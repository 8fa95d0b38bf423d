/*
 * Builds a flat, ordered list of per-item counters for one learning material, then fills it from
 * visit, like, comment and favorite tallies. The constructor lays out each chapter followed by its
 * pages. Each Update method records the min and max of its tally across the given rows, then
 * copies the matching counts onto items by id. The Update methods touch separate fields, so they
 * can run in any order.
 */
using PelneNo.Model.Learning.Statistics;
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.Learning
{
    public class LearningMaterialStatsSummary
    {
        public LearningMaterialStatsSummary(LearningMaterial material, List<LearningItem> items)
        {
            Material = material;
            // Chapters are items with no parent, in SortOrder. E.g. chapter A (SortOrder 2) and
            // chapter B (SortOrder 1), with page P under B, yield B, P, A.
            var chapterItems = items.Where(i => i.ParentId == null).OrderBy(i => i.SortOrder).ToList();
            var itemStatuses = new List<LearningItemStatus>();
            foreach (var chapter in chapterItems)
            {
                var chapterStatus = new LearningItemStatus(chapter);
                itemStatuses.Add(chapterStatus);
                // Pages are matched only to chapters in this list, so an item whose parent is a
                // page, or is absent, is left out of Items.
                var pages = items.Where(i => i.ParentId == chapter.Id).OrderBy(i => i.ParentSortOrder).Select(p => new LearningItemStatus(p)).ToList();
                itemStatuses.AddRange(pages);
            }
            Items = itemStatuses;
        }

        public LearningMaterial Material { get; set; }
        public List<LearningItemStatus> Items { get; set; }
        public ItemRange TotalVisitsRange { get; set; }
        public ItemRange UniqueUsersRange { get; set; }
        public ItemRange LikesRange { get; set; }
        public ItemRange DislikesRange { get; set; }
        public ItemRange FavoriteCountRange { get; set; }
        public ItemRange NumberOfCommentsRange { get; set; }


        public void UpdateVisits(List<LearningPageVisitStatus> visits)
        {
            // Ranges come from the tally rows, not from Items, so rows for ids outside this
            // material still widen them. DefaultIfEmpty(0) makes an empty list give 0 to 0 instead
            // of throwing; a null list throws.
            TotalVisitsRange = new ItemRange() { 
                Min = visits.Select(c => c.TotalVisits).DefaultIfEmpty(0).Min(),
                Max = visits.Select(c => c.TotalVisits).DefaultIfEmpty(0).Max()
            };
            UniqueUsersRange = new ItemRange()
            {
                Min = visits.Select(c => c.UniqueUsers).DefaultIfEmpty(0).Min(),
                Max = visits.Select(c => c.UniqueUsers).DefaultIfEmpty(0).Max()
            };
            foreach(var item in Items)
            {
                // Takes the first row per id; an item with no row keeps its previous counts, which
                // start at zero.
                var status = visits.FirstOrDefault(i => i.LearningItemId == item.Id);
                if(status != null)
                {
                    item.TotalVisits = status.TotalVisits;
                    item.UniqueUsers = status.UniqueUsers;
                }
            }
        }
        public void UpdateLikes(List<LearningPageLikeStatus> likeStatus)
        {
            // Likes and dislikes get separate ranges; e.g. rows (3 likes, 1 dislike) and (5, 0)
            // give 3 to 5 and 0 to 1. Matching onto items follows UpdateVisits.
            LikesRange = new ItemRange() {
                Min = likeStatus.Select(c => c.Likes).DefaultIfEmpty(0).Min(),
                Max = likeStatus.Select(c => c.Likes).DefaultIfEmpty(0).Max()
            };
            DislikesRange = new ItemRange() {
                Min = likeStatus.Select(c => c.DisLikes).DefaultIfEmpty(0).Min(),
                Max = likeStatus.Select(c => c.DisLikes).DefaultIfEmpty(0).Max()
            };
            foreach (var item in Items)
            {
                var status = likeStatus.FirstOrDefault(i => i.LearningItemId == item.Id);
                if (status != null)
                {
                    item.Likes = status.Likes;
                    item.Dislikes = status.DisLikes;
                }
            }
        }
        public void UpdateComments(List<LearningPageCommentStatus> comments)
        {
            // A single range, e.g. rows with 2 and 7 comments give Min 2 and Max 7; items without
            // a row keep their count.
            NumberOfCommentsRange = new ItemRange() { 
                Min = comments.Select(c => c.NumberOfComments).DefaultIfEmpty(0).Min(),
                Max = comments.Select(c => c.NumberOfComments).DefaultIfEmpty(0).Max()
            };
            foreach (var item in Items)
            {
                var status = comments.FirstOrDefault(i => i.LearningItemId == item.Id);
                if (status != null)
                {
                    item.NumberOfComments = status.NumberOfComments;
                }
            }
        }
        public void UpdateFavorites(List<LearningPageFavoriteStatus> favorites)
        {
            // Follows the same pattern for favorites; an empty list gives a 0 to 0 range.
            FavoriteCountRange = new ItemRange() {
                Min = favorites.Select(c => c.FavoriteCount).DefaultIfEmpty(0).Min(),
                Max = favorites.Select(c => c.FavoriteCount).DefaultIfEmpty(0).Max()
            };
            foreach (var item in Items)
            {
                var status = favorites.FirstOrDefault(i => i.LearningItemId == item.Id);
                if (status != null)
                {
                    item.FavoriteCount = status.FavoriteCount;
                }
            }
        }
    }
}
