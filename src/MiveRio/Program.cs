using System;
using System.Windows.Forms;

namespace MiveRio
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // shown by hand, not by Application.Run(form): Mono activates a main form and so restores it from the tray
            main _main = new main();
            _main.FormClosed += delegate { Application.Exit(); };
            _main.Show();
            Application.Run();
        }
    }
}
