using System;
using System.Windows.Forms;

namespace DORDENOR
{
    static class Program
    {
        /// <summary>
        /// Signs in through Login; a successful sign-in opens the main form.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (var login = new Login())
            {
                if (login.ShowDialog() != DialogResult.OK) return;
            }
            Application.Run(new AlfaOmega());
        }
    }
}
