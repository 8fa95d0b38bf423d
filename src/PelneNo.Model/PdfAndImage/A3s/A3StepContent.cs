/*
 * Base print block for one A3 step: it copies the step's content, style and title, and builds
 * inline CSS for absolute placement and content height.
 */
using PelneNo.Model.A3;
using Newtonsoft.Json;

namespace PelneNo.Model.PdfAndImage.A3s
{
    public class A3StepContent
    {
        public A3StepContent(A3StepWidget layout, A3Step step, Position position)
        {
            if (step != null)
            {
                this.Content = step.Content;
                this.Style = step.Style;
                this.Title = step.Title;
            }
            this.Component = layout.Component;
            // Example: top 10, left 20, height 100, width 200 gives "top: 10px; left: 20px;
            // height: 100px; width: 200px;".
            string style = "position:absolute; top: {0}px; left: {1}px; height: {2}px; width: {3}px;";
            PositionStyle = string.Format(style, position.Top, position.Left, position.Height, position.Width);


            if (step != null && !string.IsNullOrWhiteSpace(step.Style))
            {
                // A non-blank Style is JSON with Background and Color and is rewritten as CSS;
                // without a step, Style stays null.
                var styleResult = JsonConvert.DeserializeObject<StepStyle>(this.Style);
                this.Style = "background:" + styleResult.Background + "; color:" + styleResult.Color + ";";
            }

            // Subtracts 60 pixels: height 100 gives "height: 40px". At 60 or less, ContentStyle
            // stays null.
            if (position.Height > 60)
            {
                ContentStyle = "height: " + (position.Height - 60) + "px";
            }

        }

        public string Content { get; set; }
        public string PositionStyle { get; set; }
        public string Style { get; set; }
        public string ContentStyle { get; set; }
        public string Title { get; set; }
        public string Component { get; set; }
    }
}
