// Stand-in for DevExpress: the wait indicator (DevExpress.XtraWaitForm.ProgressPanel) that GeoUtil2.0 shows
// while it works: a running marquee bar with a caption and a description under it.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraWaitForm
{
    /// <summary>
    /// Shows a marquee bar at left with a bold caption above mid-height and a description below;
    /// unlike DevExpress, the three Appearance objects here change nothing on screen.
    /// </summary>
    public class ProgressPanel : Panel
    {
        readonly ProgressBar bar = new ProgressBar { Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 40 };
        readonly Label caption = new Label { AutoSize = false, TextAlign = ContentAlignment.BottomLeft };
        readonly Label description = new Label { AutoSize = false, TextAlign = ContentAlignment.TopLeft };

        public ProgressPanel()
        {
            caption.Font = new Font(Font, FontStyle.Bold);
            Controls.Add(caption);
            Controls.Add(description);
            Controls.Add(bar);
            Size = new Size(246, 66);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDescription { get; } = new AppearanceObject();

        public string Caption { get => caption.Text; set => caption.Text = value; }
        public string Description { get => description.Text; set => description.Text = value; }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var c = ClientSize;
            bar.Bounds = new Rectangle(8, c.Height / 2 - 8, 40, 16);
            caption.Bounds = new Rectangle(56, 0, c.Width - 60, c.Height / 2);
            description.Bounds = new Rectangle(56, c.Height / 2, c.Width - 60, c.Height / 2);
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    class NamespaceMarker { }
}
