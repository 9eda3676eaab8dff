/*
 * Builds a modal picker that lists every proj4wrapper.EPSG entry as code and name. The constructor
 * is private, so openSelection is the only way in; it returns the chosen code. Each row keeps its
 * key in Tag, so the code is read back without parsing the row text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using weltaRix;

namespace OpenTKLib
{
    // 座標系（EPSG）選択ダイアログ：proj4wrapper.EPSG のコードと名称を一覧にする
    public class projectionSelect : Form
    {
        private ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };

        private projectionSelect()
        {
            Text = "EPSG";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 480);
            list.Columns.Add("EPSG", 70);
            list.Columns.Add("Name", 540);
            // With no EPSG table the list stays empty, so no row can be selected and openSelection
            // gives 0 even after OK.
            if (proj4wrapper.EPSG != null)
            {
                foreach (var def in proj4wrapper.EPSG)
                {
                    list.Items.Add(new ListViewItem(new[] { def.Key.ToString(), def.Value.projName }) { Tag = def.Key });
                }
            }
            // A double-click closes the dialog as OK only when a row is selected; otherwise the
            // dialog stays open.
            list.DoubleClick += (s, e) => { if (list.SelectedItems.Count > 0) DialogResult = DialogResult.OK; };

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 90 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 90 };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            // The list is added before the panel so that WinForms docks the bottom panel first and
            // the Fill list takes only the space left above it.
            Controls.Add(list);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        // 選んだ EPSG コードを返す。キャンセル時は 0
        public static int openSelection()
        {
            using (projectionSelect f = new projectionSelect())
            {
                if (f.ShowDialog() != DialogResult.OK || f.list.SelectedItems.Count == 0) return 0;
                return (int)f.list.SelectedItems[0].Tag;
            }
        }
    }
}
