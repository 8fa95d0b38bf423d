/*
 * Yes or No answer for the risk questionnaire; No is zero and so the default.
 */
namespace GoApi.Quality 
{
    public enum QuestionnaireAnswer
    {
        No = 0,
        Yes = 1,
    }
}
