/*
 * Entry point: runs GlavnaForma as the main window on an STA thread.
 */
namespace SpektarOdgovora
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new GlavnaForma());
        }
    }
}
