// Stand-in for the client program's export file helper (Erp.UI.Lib): Browse picks a file
// name on this machine; the server column gets that file's path in the stand-in server's
// folder, where the stand-in process writes it.
using System.Data;
using System.IO;
using System.Windows.Forms;
using Ice.Core;
using Ice.Lib.Framework;

namespace Erp.UI.Lib
{
    public interface IEpiProcTransactionExport
    {
        string ServerExportFileColName { get; }
        string ServerExportFileDisplayColName { get; }
        EpiDataView ReportParmsView { get; set; }
    }

    public interface IEpiTranBehavior
    {
        EpiBaseForm EpiBaseForm { get; set; }
        Session CoreSession { get; }
        void PushStatusText(string text, bool hourGlass);
        void PopStatus();
    }

    public class ProcessExportFileHelper
    {
        public static readonly string ServerFolder = Path.Combine(Path.GetTempPath(), "ProcessNettingServer");

        private readonly IEpiProcTransactionExport trans;

        public ProcessExportFileHelper(IEpiProcTransactionExport trans)
        {
            this.trans = trans;
        }

        public string FileFilter { get; set; }

        public void BrowseForExportFile()
        {
            DataRow row = trans.ReportParmsView.dataView[0].Row;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = FileFilter;
                dialog.FileName = row[trans.ServerExportFileDisplayColName].ToString();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    row[trans.ServerExportFileDisplayColName] = dialog.FileName;
                }
            }
        }

        public void ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            e.Row[trans.ServerExportFileColName] = Path.Combine(ServerFolder, Path.GetFileName(e.ProposedValue.ToString()));
        }
    }
}
