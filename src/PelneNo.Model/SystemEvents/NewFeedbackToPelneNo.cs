/*
 * Turns an ImprovementSuggestion into an activity log entry under the "ImprovementSuggestion"
 * label. The suggester is recorded as the activity owner and the suggestion title becomes the
 * description.
 */
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class NewFeedbackToPelneNo : DigiEvent<ImprovementSuggestion>
    {
        public NewFeedbackToPelneNo(ImprovementSuggestion payLoad) : base("ImprovementSuggestion", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            // With SuggestedBy "X" the title reads "X posted feedback to PelneNo". A null
            // SuggestedBy concatenates as empty text, so only the suffix remains.
            result.Title = PayLoad.SuggestedBy + " posted feedback to PelneNo";
            result.Description = PayLoad.Title;
            result.ActivityId = PayLoad.Id;
            result.ActivityOwner = PayLoad.SuggestedBy;
            result.ActivityOwnerUserId = PayLoad.SuggestedByUserId;
            return result;
        }

    }
}
