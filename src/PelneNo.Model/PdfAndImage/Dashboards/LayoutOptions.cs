/*
 * Grid cell size in pixels, column count and background URL for dashboard previews.
 */
namespace PelneNo.Model.PdfAndImage.Dashboards
{
    public class LayoutOptions {
        public int NumberOfColumns { get; set; }
        public int CellHeight { get; set; }
        public int CellWidth { get; set; }
        public string BackgroundUrl { get; set; }
    }
}
