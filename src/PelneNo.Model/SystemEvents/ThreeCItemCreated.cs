/*
 * Wraps a new ThreeCItem together with its board id, in a DigiEvent tagged "ThreeCItem".
 * GetActivity sets a fixed title and reads ActivityId from the nested Item, so Item must be
 * non-null when it runs.
 */
using PelneNo.Model.ThreeC;

namespace PelneNo.Model.SystemEvents
{
    public class ThreeCItemCreated : DigiEvent<ThreeCItemCreatedData>
    {
        public ThreeCItemCreated(ThreeCItemCreatedData payLoad) : base("ThreeCItem", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"created 3C item";
            activity.ActivityId = PayLoad.Item.Id;
            return activity;
        }
    }

    /// <summary>
    /// Payload pairing the created item with a BoardId set through the constructor. GetActivity
    /// reads only Item, not BoardId.
    /// </summary>
    public class ThreeCItemCreatedData
    {
        public ThreeCItemCreatedData(int boardId, ThreeCItem item)
        {
            BoardId = boardId;
            Item = item;
        }

        public int BoardId { get; set; }
        public ThreeCItem Item { get; set; }
    }
}
