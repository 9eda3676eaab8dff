/*
 * Shows a fixed dialog with two labelled progress bars. Callers set the text and value of either
 * bar, and each update calls DoEvents so pending paint messages run while the caller keeps the UI
 * thread busy.
 */
using System;
using System.Windows.Forms;

namespace weltaRix
{
    public partial class ProgressBars : Form
    {
        public ProgressBars()
        {
            InitializeComponent();
        }

        private void ProgressBars_Load(object sender, EventArgs e)
        {

        }

        public void UpdateStatusTop(string mainStatus, int mainVal)
        {
            label_main.Text = mainStatus;
            // The designer sets no range, so the bar keeps 0 to 100, and the Value setter throws
            // for anything outside it.
            this.progressBar1.Value = mainVal;
            System.Windows.Forms.Application.DoEvents();
        }
        public void UpdateStatusBottom(string subStatus, int subVal)
        {
            label_sub.Text = subStatus;
            this.progressBar2.Value = subVal;
            System.Windows.Forms.Application.DoEvents();
        }
    }
}
