/*
 * Starts the Windows Forms message loop with FormMain as its main window.
 */
using System;
using System.Windows.Forms;

namespace LSTester
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormMain());
        }
    }
}
