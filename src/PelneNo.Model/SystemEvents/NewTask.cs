/*
 * Logs a newly created BoardTask with its title and id. Unlike the sub-task event, it does not
 * assign ParentId.
 */
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class NewTask : DigiEvent<BoardTask>
    {
        /// <summary>
        /// Optional asset id captured at construction and copied to AssetId in GetActivity; it
        /// defaults to null.
        /// </summary>
        private int? assetId;

        public NewTask(BoardTask payLoad, int? assetId = null) : base("BoardTask", payLoad)
        {
            this.assetId = assetId;
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "created task";
            result.Description = PayLoad.Title;
            result.ActivityId = PayLoad.Id;
            result.AssetId = assetId;
            return result;
        }

    }
}
