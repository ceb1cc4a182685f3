using System;
using System.Windows.Forms;

namespace IxviRa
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
