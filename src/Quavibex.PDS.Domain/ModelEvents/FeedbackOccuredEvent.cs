/*
 * Domain event carrying a Feedback object; with no parameterless constructor it cannot meet a
 * new() constraint, so it must be built explicitly and passed to DomainEvents.Raise.
 */
namespace Quavibex.PDS.Domain.ModelEvents
{
    using Quavibex.PDS.Domain.Infrastructure;

    public class FeedbackOccuredEvent : IDomainEvent
    {
        #region Public Properties

        public Feedback Feedback { get; set; }

        #endregion

        #region Constructors and Destructors

        public FeedbackOccuredEvent(Feedback feedback)
        {
            this.Feedback = feedback;
        }

        #endregion
    }
}
