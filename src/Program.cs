using System;
using System.Windows.Forms;

namespace SK0501
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new frmSK0501());
        }
    }
}
