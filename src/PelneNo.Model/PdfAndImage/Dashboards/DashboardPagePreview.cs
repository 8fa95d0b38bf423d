/*
 * Turns a dashboard page into preview data. Each widget's JSON settings are parsed, and each
 * widget gets an absolutely positioned CSS style built from its grid row, column and size
 * multiplied by the cell dimensions in LayoutOptions. DashboardPagePreview builds one
 * WidgetPreview per widget in page order and keeps the layout options. WidgetPreview exposes the
 * component name, the optional content and a preview image file name.
 */
using System;
using System.Collections.Generic;
using PelneNo.Model.Dashboards;
using PelneNo.Model.PdfAndImage.A3s;
using Newtonsoft.Json;

namespace PelneNo.Model.PdfAndImage.Dashboards
{
    public class DashboardPagePreview
    {
        public DashboardPagePreview(DashboardPage page, LayoutOptions layoutOptions)
        {
            List<WidgetPreview> widgets = new List<WidgetPreview>();
            foreach (DashboardWidget widget in page.Widgets)
            {
                WidgetSettings settings = null;
                // A settings string that fails to parse leaves settings null instead of aborting
                // the whole page, so the widget still appears, just without Content.
                try
                {
                    settings = JsonConvert.DeserializeObject<WidgetSettings>(widget.Settings);
                }catch(Exception){}

                WidgetPreview widgetPreview = new WidgetPreview(widget, layoutOptions, settings);
                widgets.Add(widgetPreview);
            }

            Widgets = widgets;
            Layout = layoutOptions;
        }

        public List<WidgetPreview> Widgets { get; set; }
        
        public LayoutOptions Layout { get; set; }
    }

    public class WidgetSettings
    {
        public string Content { get; set; }
    }

    public class WidgetPreview {
        public WidgetPreview(DashboardWidget widget, LayoutOptions layoutOptions, WidgetSettings settings)
        {
            Component = widget.Component;
            Settings = settings;
            if (settings != null)
            {
                Content = settings.Content;
            }

            // Grid units become pixels. With cells 100 high and 80 wide, a widget at row 2, column
            // 3 that is 2 wide and 1 high gets top 200, left 240, height 100 and width 160.
            Position position = new Position
            {
                Height = widget.SizeY * layoutOptions.CellHeight,
                Width = widget.SizeX * layoutOptions.CellWidth,
                Top = widget.Row * layoutOptions.CellHeight,
                Left = widget.Col * layoutOptions.CellWidth
            };
            PositionStyle = string.Format(
                    "position:absolute; top: {0}px; left: {1}px; height: {2}px; width: {3}px;",
                    position.Top,
                    position.Left,
                    position.Height,
                    position.Width
                );
        }

        public WidgetSettings Settings { get; set; }
        public string Content { get; set; }
        public string Component { get; set; }

        public string PositionStyle { get; set; }

        public string PreviewImage
        {
            // The image file name is the component name with ".jpg" appended.
            get => Component + ".jpg";
        }
    }
}
