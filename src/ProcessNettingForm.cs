using System.Windows.Forms;

namespace Erp.UI.Proc.ProcessNetting
{
    /// <summary>
    /// The form the client opens: the screen's transaction and its main panel.
    /// </summary>
    public class ProcessNettingForm : Ice.Lib.Framework.EpiBaseForm
    {
        public ProcessNettingForm(object sender) : base(new Transaction(sender))
        {
            MainPanel mainPanel = new MainPanel();
            mainPanel.Dock = DockStyle.Fill;
            this.Controls.Add(mainPanel);
        }
    }
}
