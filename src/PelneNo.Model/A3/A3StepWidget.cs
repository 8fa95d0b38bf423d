/*
 * Builds the dashboard widget that places one A3 step in a version's grid, choosing its position,
 * size and component name.
 */
using PelneNo.Model.Dashboards;

namespace PelneNo.Model.A3
{
    public class A3StepWidget : WidgetBase
    {
        public int A3VersionId { get; set; }
        public int? A3StepId { get; set; }

        /// <summary>
        /// Values set on the template step win. Otherwise row stepIndex of defaultLayout supplies
        /// them in the order Row, Col, SizeX, SizeY, and steps past the end of the layout fall back
        /// to Col 0, Row 13, SizeX 24, SizeY 13. For example, stepIndex 1 with row {0, 12, 12, 13},
        /// step.Col null and step.SizeX 6 gives Col 12, Row 0, SizeX 6, SizeY 13.
        /// </summary>
        public static A3StepWidget Create(A3TemplateStep step, A3Step a3Step, int versionId, int[][] defaultLayout, int stepIndex)
        {

            var widget = new A3StepWidget();
            widget.A3VersionId = versionId;
            widget.A3StepId = a3Step.Id;
            if (stepIndex < defaultLayout.Length)
            {
               widget.Col = step.Col ?? defaultLayout[stepIndex][1];
               widget.Row = step.Row ?? defaultLayout[stepIndex][0];
               widget.SizeX = step.SizeX ?? defaultLayout[stepIndex][2];
               widget.SizeY = step.SizeY ?? defaultLayout[stepIndex][3];
            }
            else
            {
               widget.Col = step.Col ?? 0;
               widget.Row = step.Row ?? 13;
               widget.SizeX = step.SizeX ?? 24;
               widget.SizeY = step.SizeY ?? 13;
            }

            // IsProjectInfo is tested first, so a step flagged as both project info and action
            // list gets "cost".
            widget.Component = step.IsProjectInfo ? "cost" : (step.IsActionList ? "a3step-action-plan" : "a3step");
            return widget;
        }
    }
}
