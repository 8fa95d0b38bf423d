/*
 * Pairs an A3Id with a status string, and maps an A3 step number to the status name of its phase.
 */
namespace PelneNo.Model.A3
{
    public class A3Status
    {
        public int A3Id { get; set; }
        public string Status { get; set; }

        /// <summary>
        /// Any number at or below CurrentConditionsStep, however small, gives Plan. The Do, Check
        /// and Act phases each match a single step number, and any number that matches none of them
        /// gives New.
        /// </summary>
        public static string GetStatus(int stepNumber)
        {
            if (stepNumber <= (int)A3StepTitleNo.CurrentConditionsStep)
                return A3State.Plan.ToString();

            if (stepNumber == (int)A3StepTitleNo.ImplementationStep)
                return A3State.Do.ToString();

            if (stepNumber == (int)A3StepTitleNo.ResultStep)
                return A3State.Check.ToString();

            if (stepNumber == (int)A3StepTitleNo.StandardizationStep)
                return A3State.Act.ToString();

            return A3State.New.ToString();
        }
    }
}
