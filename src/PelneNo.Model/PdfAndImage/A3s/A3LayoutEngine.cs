/*
 * Divides the A3 print area into a uniform grid sized to fit the widget layout. It returns each
 * cell's pixel height and width, plus the fixed header height and the top offset that sit above
 * the grid.
 */
using System.Collections.Generic;
using System.Linq;
using PelneNo.Model.A3;

namespace PelneNo.Model.PdfAndImage.A3s
{
    public class A3LayoutEngine {
        const int FullA3Height = 1654;
        const int FullA3Width = 2338;

        const int A3HeaderHeight = 150;
        const int A3HeightMarginContent = 50;
        const int A3WidthMarginContent = 10;

        /// <summary>
        /// 1454 is FullA3Height less the header and the height margin, and 2328 is FullA3Width less
        /// the width margin.
        /// </summary>
        const int A3Height = 1454;
        const int A3Width = 2328;
        
        public A3Layout Calculate(IEnumerable<A3StepWidget> layoutSteps){
            // The row count is the lowest widget's bottom edge (Row + SizeY). No widgets, or a
            // maximum below one, gives a single row.
            int numberOfRows = layoutSteps.Any() ? layoutSteps.Max(s => s.Row + s.SizeY) : 1;
            numberOfRows = numberOfRows < 1 ? 1 : numberOfRows;

            int rowOffset = 0;
            numberOfRows = numberOfRows - rowOffset;

            int numberOfCols = layoutSteps.Any() ? layoutSteps.Max(s => s.Col + s.SizeX) : 1;

            // Integer division floors the cell size, so widgets reaching row 4 and column 6 give
            // cells of 1454/4 = 363 by 2328/6 = 388 pixels.
            A3Layout layout = new A3Layout
            {
                A3InfoFixedHeight = A3HeaderHeight,
                HeightOfCell = A3Height / numberOfRows,
                WidthOfCell =  A3Width / numberOfCols
            };

            // With rowOffset at zero, the top difference equals the 150-pixel header height.
            int topDx = A3HeaderHeight - layout.HeightOfCell * (rowOffset);
            layout.A3HeaderFixedTopDifference = topDx;
            
            return layout;
        }
    }    

    public class A3Layout
    {
        public int A3InfoFixedHeight { get; set; }

        public int A3HeaderFixedTopDifference { get; set; }
        public int HeightOfCell { get; set; }
        public int WidthOfCell { get; set; }
    }

}
