/*
 * Shows a fixed-size dark dialog whose only content is a centred label of VERSION major, minor and
 * build date, with a single OK button that both Enter and Escape trigger.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OpenTKLib
{
    // バージョン情報ダイアログ
    public class versionForm : Form
    {
        public versionForm()
        {
            Text = "Version";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 120);
            BackColor = Color.FromArgb(74, 74, 74);
            ForeColor = Color.White;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(120, 80), Size = new Size(80, 26), FlatStyle = FlatStyle.Flat };
            // The label runs from 12 to 308 of the 320-pixel width, so its centred text is also
            // centred in the form.
            Controls.Add(new Label { Location = new Point(12, 20), Size = new Size(296, 40), TextAlign = ContentAlignment.MiddleCenter,
                Text = "Version " + VERSION.major + " " + VERSION.minor + " build:" + VERSION.builddate });
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = ok;
        }
    }
}
