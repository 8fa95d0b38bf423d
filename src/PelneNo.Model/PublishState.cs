/*
 * Publishing levels from NotPublished (0, the default) to Public (3).
 */
namespace PelneNo.Model
{
    public enum PublishState
    {
        NotPublished,
        Organization,
        HasLearningModule,
        Public
    }
}
