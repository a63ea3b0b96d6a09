// Stand-in for DranoLixMain, the maker's message-box library, which is not to be had:
// a small working replacement through MessageBox.
using System.Windows.Forms;

namespace DranoLixMain
{
    public static class mboxwarn_ok
    {
        public static void ShowBox(string par_text, string par_caption)
        {
            MessageBox.Show(par_text, par_caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    public static class mboxwarn_yn
    {
        public static string ShowBox(string par_text, string par_caption)
        {
            DialogResult _result = MessageBox.Show(par_text, par_caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            return _result == DialogResult.Yes ? "YES" : "NO";
        }
    }
}
