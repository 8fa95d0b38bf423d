/*
 * Holds a block's pixel top, left, height and width. The argument constructor defaults every
 * omitted value to 0, and the parameterless one leaves all four at 0.
 */
namespace PelneNo.Model.PdfAndImage.A3s
{
    public class Position
    {
        public Position() { }

        public Position(int top = 0, int left = 0, int height = 0, int width = 0)
        {
            Top = top;
            Left = left;
            Height = height;
            Width = width;
        }

        public int Top { get; set; }
        public int Left { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
    }
}
