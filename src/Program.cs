/*
 * Starts the app: turns on visual styles, makes controls default to GDI text rendering, then runs
 * Form2 as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace EvsaRex
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form2());
        }
    }
}
