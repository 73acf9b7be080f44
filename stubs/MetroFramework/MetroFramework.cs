// Stand-in for the MetroFramework UI library, which no registry here serves: only the types and
// members that src/ uses, each a thin subclass of the matching Windows Forms control. The library's
// look (fonts, colours, scroll bars, the borderless frame) is not rebuilt; those are plain properties.
using System;
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroTabControlSize { Tall }
    public enum MetroLabelSize { Tall }
    public enum MetroCheckBoxSize { Tall }
    public enum MetroCheckBoxWeight { Light }
    public enum MetroButtonSize { Tall }
    public enum MetroButtonWeight { Light }
}

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
    }
}

namespace MetroFramework.Controls
{
    public class MetroTabControl : TabControl
    {
        public MetroTabControlSize FontSize { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroTabPage : TabPage
    {
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int VerticalScrollbarSize { get; set; }
    }

    public class MetroLabel : Label
    {
        public MetroLabelSize FontSize { get; set; }
        public bool UseCustomBackColor { get; set; }
    }

    public class MetroCheckBox : CheckBox
    {
        public MetroCheckBoxSize FontSize { get; set; }
        public MetroCheckBoxWeight FontWeight { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroButton : Button
    {
        public MetroButtonSize FontSize { get; set; }
        public MetroButtonWeight FontWeight { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroProgressBar : ProgressBar
    {
    }

    public class MetroTrackBar : TrackBar
    {
        public MetroTrackBar()
        {
            // The form gives it a transparent background.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Raised when the user moves the thumb, with the new value.
        /// </summary>
        public new event ScrollEventHandler Scroll;

        protected override void OnScroll(EventArgs e)
        {
            base.OnScroll(e);
            Scroll?.Invoke(this, new ScrollEventArgs(ScrollEventType.ThumbPosition, Value));
        }
    }
}
