// Stand-in for the client program's start: signs in and opens the Process Netting screen.
using System;
using System.Windows.Forms;
using Erp.UI.Proc.ProcessNetting;
using Ice.Core;

namespace Host
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Ice.Lib.Framework.EpiMessageBox.ShowBoxes = true;
            Application.Run(new ProcessNettingForm(new Session()));
        }
    }
}
