/*
 * Builds the print model of an A3 version: its title, language and one positioned content block
 * for each layout widget. It makes sure an a3info widget exists, gets cell sizes from
 * A3LayoutEngine, converts each widget's grid position to pixels and picks a block class by
 * component name.
 */
using PelneNo.Model.A3;
using System.Collections.Generic;
using System.Linq;


namespace PelneNo.Model.PdfAndImage.A3s
{
    public class A3Model

    {
        public A3Model(A3VersionModel result, string languageCode)
        {
            this.Title = result.A3.Title;

            // Add a3info step if missing
            if (!result.Layout.Any(s => s.Component == "a3info"))
            {
                // The 24-wide header widget is inserted first in the caller's Layout list, before
                // the layout is calculated, so it counts in the calculation.
                A3StepWidget a3info = new A3StepWidget { Component = "a3info", SizeX = 24 };
                result.Layout.Insert(0, a3info);
            }

            A3Layout layout = new A3LayoutEngine().Calculate(result.Layout);

            this.Steps = new List<A3StepContent>();

            foreach (var layoutStep in result.Layout)
            {
                // A widget with no matching step gets null, which is passed on to the block
                // classes; a step with null Tasks gets an empty list.
                A3Step step = result.Steps.FirstOrDefault(s => s.Id == layoutStep.A3StepId);

                if (step != null && step.Tasks == null)
                {
                    step.Tasks = new List<BoardTask>();
                }

                // Example: row 2, HeightOfCell 50 and header difference 100 give top 200; col 3
                // with WidthOfCell 40 gives left 120.
                int top = layoutStep.Row * layout.HeightOfCell + layout.A3HeaderFixedTopDifference;
                int left = layoutStep.Col * layout.WidthOfCell;
                int height = layoutStep.SizeY * layout.HeightOfCell;
                int width = layoutStep.SizeX * layout.WidthOfCell;


                // The header ignores its grid row and height: it is pinned to the top with a fixed
                // height.
                if (layoutStep.Component.ToLower() == "a3info")
                {
                    top = 0;
                    height = layout.A3InfoFixedHeight;
                }

                Position pos = new Position(top, left, height, width);



                // Components other than these three fall back to a plain A3StepContent.
                switch (layoutStep.Component)
                {
                    case "a3info":
                        Steps.Add(new A3InfoStep(result.A3, result.VersionNumber, result.Participants, layoutStep, step, result.LogoUrl, pos, languageCode));
                        break;
                    case "cost":
                        Steps.Add(new CostStep(result.A3, layoutStep, step, pos, languageCode));
                        break;
                    case "a3step-action-plan":
                        // Only tasks that are not deleted are passed; a missing step gives an
                        // empty task list.
                        Steps.Add(new A3ActionListStep(step?.Tasks.Where(t => !t.IsDeleted).ToList() ?? new List<BoardTask>(), layoutStep, step, pos, result.TimezoneOffset, languageCode));
                        break;
                    default:
                        Steps.Add(new A3StepContent(layoutStep, step, pos));
                        break;
                }
            }

            LanguageCode = languageCode;
        }


        public string Title { get; set; }

        public List<A3StepContent> Steps { get; set; }

        public string LanguageCode { get; }

    }

}
