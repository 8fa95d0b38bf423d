namespace PelneNo.Model.A3
{
    /// <summary>
    /// Values are step numbers counted from 1, not list indexes.
    /// </summary>
    public enum A3StepTitleNo
    {
        // Numbers of the default steps (A3Version.CreateDefaultSteps): 1-4 plan, 5 do, 6 check, 7 act
        CurrentConditionsStep = 4,
        ImplementationStep = 5,
        ResultStep = 6,
        StandardizationStep = 7
    }
}
