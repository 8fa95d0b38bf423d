/*
 * Builds the activity entry for a sub task created on a board. It links the entry to the parent
 * task through ParentId and, optionally, to an asset.
 */
namespace PelneNo.Model.SystemEvents
{
    public class NewSubTask : DigiEvent<BoardTask>
    {
        /// <summary>
        /// Stays null when the constructor gets no asset id, so the logged item then carries a null
        /// AssetId.
        /// </summary>
        private int? assetId;

        public NewSubTask(BoardTask payLoad, int? assetId = null) : base( "BoardTask", payLoad)
        {
            this.assetId = assetId;
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "created sub task";
            result.ParentId = PayLoad.ParentId;
            result.Description = PayLoad.Title;
            result.ActivityId = PayLoad.Id;
            result.AssetId  = assetId;
            return result;
        }

    }
}
