// Stand-in for the client program's screen form (Ice.Lib.Framework.EpiBaseForm): on Load it
// loads the transaction, binds the panels' controls by EpiBinding and adds the host's tool strip.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Ice.Lib.Framework
{
    public class EpiBaseForm : Form
    {
        // The one agent and task that the tool strip's Schedule and Recall use.
        public const string AgentID = "SystemTaskAgent";
        public const long AgentSchedNum = 0;
        public const int AgentTaskNum = 1;

        public EpiBaseForm(EpiProcessTrans trans)
        {
            Trans = trans;
            trans.EpiBaseForm = this;
            ClientSize = new Size(560, 140);
        }

        public EpiProcessTrans Trans { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            Trans.TransactionLoad();
            Bind(this);
            ToolStrip tools = new ToolStrip();
            AddTool(tools, "Submit", () => Trans.OnButtonClick(Trans.ReportParmsView.ViewName + ".Submit"));
            AddTool(tools, "Schedule", () => Trans.SubmitToAgent(AgentID, AgentSchedNum, AgentTaskNum));
            AddTool(tools, "Recall", () => Trans.GetParamsFromAgent(AgentID, AgentSchedNum, AgentTaskNum));
            AddTool(tools, "Save Defaults", Trans.SaveProcessTask);
            AddTool(tools, "Load Defaults", Trans.GetParamTaskDef);
            AddTool(tools, "Clear", Trans.ClearParameters);
            Controls.Add(tools);
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Trans.Dispose();
            base.OnFormClosed(e);
        }

        private static void AddTool(ToolStrip tools, string text, Action click)
        {
            ToolStripButton button = new ToolStripButton(text);
            button.Name = text;
            button.Click += delegate { click(); };
            tools.Items.Add(button);
        }

        private void Bind(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                EpiTextBox box = control as EpiTextBox;
                EpiButton button = control as EpiButton;
                if (box != null)
                {
                    BindTextBox(box);
                }
                else if (button != null)
                {
                    button.Click += delegate { Trans.OnButtonClick(button.EpiBinding); };
                }
                else
                {
                    Bind(control);
                }
            }
        }

        // The box shows the column of the view's row; leaving it writes the text into the row.
        // A UIException from the row was already shown: the box is reset from the row.
        private void BindTextBox(EpiTextBox box)
        {
            string[] parts = box.EpiBinding.Split('.');
            DataView view = Trans.EpiDataViews[parts[0]].dataView;
            Binding binding = box.DataBindings.Add("Text", view, parts[1], false, DataSourceUpdateMode.Never);
            box.Validated += delegate
            {
                if (view.Count == 0)
                {
                    return;
                }
                try
                {
                    view[0].Row[parts[1]] = box.Text;
                }
                catch (UIException)
                {
                }
                binding.ReadValue();
            };
        }
    }
}
