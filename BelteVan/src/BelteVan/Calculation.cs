using System.Drawing;
using System.Windows.Forms;

namespace BelteVan
{
    /// <summary>
    /// 3차포물선(철도) 선택 시 마법사 옆에 띄우는 작은 계산 창. 주어진 위치에 놓입니다.
    /// </summary>
    public class Calculation : Form
    {
        public Calculation(Point location)
        {
            Text = "계산";
            ClientSize = new Size(240, 60);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            Location = location;
            Label lbl = new Label();
            lbl.Dock = DockStyle.Fill;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.Text = StringTable.Messages.Item_RailCubicPara;
            Controls.Add(lbl);
        }
    }
}
