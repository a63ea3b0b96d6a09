/*
 * A dialog that fills its controls from the main form's _controledit settings and writes them back
 * to it on OK. It can also erase all items through the main form, but only after a yes/no warning.
 */
using System;
using System.Windows.Forms;

namespace MiveRio
{
    public partial class settings : Form
    {
        public settings(main par_main)
        {
            InitializeComponent();
            this.fr_main = par_main;
            this.chk_savelist.Checked = par_main._controledit.savelist;
            // Only "A" checks the alphabetical button; on OK any other state is stored as "L".
            this.rbt_alphabetical.Checked = par_main._controledit.listorder == "A";
            // Setting Value throws if lastlines lies outside the control's Minimum and Maximum.
            this.nud_lastlines.Value = par_main._controledit.lastlines;
            this.chk_autosize.Checked = par_main._controledit.autosize;
            this.btn_delete_all.Text = "Delete all items (" + par_main.in_total_number + ")";
            this.btn_delete_all.Enabled = par_main.in_total_number > 0;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.fr_main._controledit.savelist = this.chk_savelist.Checked;
            this.fr_main._controledit.listorder = this.rbt_alphabetical.Checked ? "A" : "L";
            this.fr_main._controledit.lastlines = (int)this.nud_lastlines.Value;
            this.fr_main._controledit.autosize = this.chk_autosize.Checked;
        }

        private void btn_delete_all_Click(object sender, EventArgs e)
        {
            string _yn = DranoLixMain.mboxwarn_yn.ShowBox("All items in both panes will be erased! Continue?", "Warning");
            // Only the exact string "YES" erases; the button then shows zero and is disabled, as
            // nothing is left.
            if (_yn == "YES")
            {
                this.fr_main.pr_delete_all();
                this.btn_delete_all.Text = "Delete all items (0)";
                this.btn_delete_all.Enabled = false;
            }
        }
    }
}
