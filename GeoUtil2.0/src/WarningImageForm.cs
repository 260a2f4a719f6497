/*
 * Shows a warning image in a window that closes when the picture is clicked; ticking the checkbox
 * clears _bView, which ShowThis exposes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Globalization;

namespace GeoUtil2._0
{
    public partial class WarningImageForm : Form
    {
        public bool _bView = true;
        public bool ShowThis
        {
            get
            {
                return _bView;
            }
            set
            {
                _bView = value;
            }
        }
        public WarningImageForm()
        {
            InitializeComponent();
            // Only this constructor sets the Korean UI culture and these texts; the image
            // constructor keeps the designer texts.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko");
            this.Text = "주의사항";
            LB_CLOSE.Text = "그림을 클릭하면 창이 닫힙니다.";
            CKB_NOTSEETHIS.Text = "이 창을 더이상 보지 않습니다.";
        }

        public WarningImageForm(Image Img)
        {
            InitializeComponent();
            PB_WARNING.Image = Img;
            PB_WARNING.Width = Img.Width;
            PB_WARNING.Height = Img.Height;
            // The window adds 48 wide and 79 high around the image, so a 410x221 image gives a
            // 458x300 window.
            this.Size = new Size( Img.Width + 48, Img.Height + 79 );
            // Both controls sit 60 px above the bottom edge, and the checkbox starts 216 px left
            // of the right edge.
            CKB_NOTSEETHIS.Location = new Point(this.Size.Width - 216, this.Size.Height - 60);
            LB_CLOSE.Location = new Point(10, this.Size.Height - 60);
        }

        private void PB_WARNING_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CKB_NOTSEETHIS_CheckedChanged(object sender, EventArgs e)
        {
            // A ticked box means the window should not be shown, so the flag is its inverse;
            // unticking sets it back to true.
            _bView = !CKB_NOTSEETHIS.Checked;
        }

        private void WarningImageForm_Load(object sender, EventArgs e)
        {
        }

    }
}
