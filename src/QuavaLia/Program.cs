/*
 * Runs the reader configuration dialog as the application's main window.
 */
using System;
using System.Windows.Forms;

namespace QuavaLia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormConfigurarLectoras());
        }
    }
}
