/*
 * The contract for an annotation settings view. It exposes the text and its styling, including
 * font, colors, fill and border switches, alignment and height. It raises SettingsChanged so that
 * a presenter can read the edited values back.
 */
using System;
using System.Drawing;
using Selmevex.Core.Framework.Documents;

namespace Selmevex.Core.Component.UI.Interfaces
{
    public interface IAnnotationView
    {
        event EventHandler<EventArgs> SettingsChanged;
        string AnnotationText { get; set; }
        Font AnnotationFont { get; set; }
        bool AnnotationHasFillColor { get; set; }
        bool AnnotationHasBorderColor { get; set; }
        Color AnnotationTextColor { get; set; }
        Color AnnotationBorderColor { get; set; }
        Color AnnotationFillColor { get; set; }
        TextHorizontalAlignment AnnotationHorizontalAlignment { get; set; }
        bool ShowControls { get; set; }
        float AnnotationTextHeightInMm { get; set; }
        void FocusPrimaryDataEntryControl();
    }
}
