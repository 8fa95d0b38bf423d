/*
 * Records a new ImprovementSuggestionInfo as an activity entry whose title is fixed. The
 * suggester's name and user id go into ActivityOwner and ActivityOwnerUserId instead of the title.
 */
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class NewImprovement : DigiEvent<ImprovementSuggestionInfo>
    {
        public NewImprovement(ImprovementSuggestionInfo payLoad) : base("ImprovementSuggestion", payLoad)
        {
        }

        /// <summary>
        /// Starts from the item the base event builds, then overwrites the title, description, id
        /// and owner fields.
        /// </summary>
        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "suggested new improvement";
            result.Description = PayLoad.Title;
            result.ActivityId = PayLoad.Id;
            result.ActivityOwner = PayLoad.SuggestedBy;
            result.ActivityOwnerUserId = PayLoad.SuggestedByUserId;
            return result;
        }

    }
}
