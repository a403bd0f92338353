/*
 * Starts the program: it enables visual styles and GDI text rendering, then runs the message loop
 * with MDIMainFrm as the main form.
 */
using System;
using System.Windows.Forms;

namespace ValteVio
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MDIMainFrm());
        }
    }
}
