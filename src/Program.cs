/*
 * Turns on visual styles, then runs the main form's message loop on an STA thread until that form
 * closes.
 */
using System;
using System.Windows.Forms;

namespace IWT323Tool
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
