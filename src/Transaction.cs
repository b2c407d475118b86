/*
 * Runs the netting process screen. TransactionLoad must come first: it creates the
 * ProcessNettingAdapter, binds the ReportParam view to the adapter's ProcessNettingParam table,
 * connects the adapter and fetches new parameters. It then builds the export-file helper and hooks
 * ColumnChanging on that table. Framework requests to run, submit, schedule, save and clear are
 * forwarded to the adapter. The log-file button and edits to the display column both feed the
 * export-file helper. Dispose removes the ColumnChanging handler.
 */
using System;
using Ice.Core;
using System.Windows.Forms;

using Erp.Adapters;
using Ice.Lib;
using Ice.Lib.Framework;

namespace Erp.UI.Proc.ProcessNetting
{
    //Common UI for ONE-STEP and INTERACTIVE Mode Processes

    public class Transaction : Ice.Lib.Framework.EpiProcessTrans, Erp.UI.Lib.IEpiProcTransactionExport, Erp.UI.Lib.IEpiTranBehavior
    {
        //Main adapter
        Erp.Adapters.ProcessNettingAdapter adapter;
        /// <summary>
        /// Null until TransactionLoad has run, so getLogFileName and the LogFileNameDisplay branch
        /// of the column handler depend on that load having happened.
        /// </summary>
        private Erp.UI.Lib.ProcessExportFileHelper procExportFileHelper;

        /// <summary>
        /// These names match the DBColumn values of the detail panel's log-file button and log-file
        /// text box.
        /// </summary>
        public string ServerExportFileColName
        {
            get { return "LogFileName"; }
        }

        public string ServerExportFileDisplayColName
        {
            get { return "LogFileNameDisplay"; }
        }



        public Transaction(Object Sender) : base(Sender) {}

        /// <summary>
        /// Order matters: the view can only be loaded once the adapter exists, and the
        /// ColumnChanging handler is hooked only after the parameters are fetched.
        /// </summary>
        public override void TransactionLoad()
        {
            //Initializing/connecting BO(s)
            adapter = new Erp.Adapters.ProcessNettingAdapter(this);

            PreTransactionLoad(this);

            //Loading DataViews
            loadEpiDataView(ReportParmsView, "ReportParam", adapter.ReportData.ProcessNettingParam, false);

            //Connect BO(s), to UI
            adapter.BOConnect();

            //Get new dataset(s) for Public Parameters, then load default filters
            GetNewParameters();   //with populating dataset

            //Load DataViews' filters, if not loaded by others
            if( ReportParmsView.dataView.Count > 0) {
            loadParms();   //defined and call in Usage region
            }


            //--------- Post-load of DataView(s) Below ----

            //Replacing Save File Picker helper with a newer implementation
            procExportFileHelper = new Erp.UI.Lib.ProcessExportFileHelper(this);
            // The filter is in description|pattern pairs, so the save dialog offers *.log first
            // and all files second.
            procExportFileHelper.FileFilter = "Netting Transaction Log File (*.log)|*.log|All files (*.*)|*.*";

            // Because this is attached after GetNewParameters, rows populated during load are not
            // trimmed or checked by ProcessNettingParam_ColumnChanging.
            adapter.ReportData.ProcessNettingParam.ColumnChanging += new System.Data.DataColumnChangeEventHandler(ProcessNettingParam_ColumnChanging);
        }
        #region Usage 
        private void clearFilters()
        {
            }

        //To load data to the filters
        public void loadParms()
        {
            clearFilters();
            }
        #endregion

        /// <summary>
        /// Methods to call various Adapter methods
        /// </summary>
        /// <param name="tokenDataType"></param>
        /// <returns></returns>
        protected override string adapterGetTokenList(string tokenDataType)
        {
            return adapter.GetTokenList( tokenDataType);
        }
        protected override void adapterRunDirect()
        {
            // preSubmit runs before each of the three paths that send parameters on: direct run,
            // agent submit and saving a task.
            preSubmit();
            adapter.RunDirect( );
        }

        protected override void adapterSubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            preSubmit();
            adapter.SubmitToAgent( agentID, agentSchedNum, agentTaskNum);
        }
        protected override void adapterGetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            adapter.GetParamsFromAgent( agentID, agentSchedNum, agentTaskNum);
        }
        protected override void adapterClearDataSets()
        {
            // A failure while clearing is shown to the user and is not rethrown to the framework
            // caller.
            try
            {
                adapter.clearData();
            }
            catch (Exception ex)
            {
                Ice.Lib.ExceptionBox.Show(ex);
            }
        }

        private void preSubmit()
        {
            }
        protected override bool adapterGetNewParameters()
        {
            clearFilters();
            return adapter.GetNewParameters();
        }

        /// <summary>
        /// Handle the buttons of the screen.
        /// </summary>
        protected override void OnButtonClick(string EpiBinding)
        {
            // Bindings other than these two are ignored.
            switch (EpiBinding)
            {
                case "ReportParam.Submit":
                    RunDirect("Submit");
                    break;
                case "ReportParam.LogFileName":
                    getLogFileName();
                    break;
                default:
                    break;
            }
        }

        private void getLogFileName()
        {
            // Browsing needs a current ReportParam row; without one the click does nothing.
            if (!ReportParmsView.HasRow || ReportParmsView.dataView.Count < 0)
            {
                return;
            }

            try
            {
                // Only UIException is caught and shown here; any other exception propagates to the
                // caller.
                procExportFileHelper.BrowseForExportFile();
            }
            catch (Ice.Lib.Framework.UIException ex)
            {
                Ice.Lib.ExceptionBox.Show(ex);
            }
        }

        /// <summary>
        /// Methods to call various Adapter methods
        /// </summary>
        protected override void adapterGetParamTaskDef()
        {
            adapter.GetParamTaskDef();
        }
        protected override void adapterSaveProcessTask()
        {
            preSubmit();
            adapter.SaveProcessTask();
        }

        /// <summary>
        /// Method to dispose Transaction, deregister the Column event handlers.
        /// </summary>
        /// <param name="disposing"></param>
        public override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // A new delegate for the same instance and method compares equal to the one
                    // added in TransactionLoad, so this removes it. If removal throws, a message
                    // naming this transaction is shown and disposal continues.
                    adapter.ReportData.ProcessNettingParam.ColumnChanging -= new System.Data.DataColumnChangeEventHandler(ProcessNettingParam_ColumnChanging);
                }
                catch
                {
                    EpiMessageBox.Show(EpiString.GetString("EventDeregError") + this.Name);
                }
            }
            base.Dispose(disposing);
        }

        
        void ProcessNettingParam_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            // Every string column's value is trimmed, not only the log file name. A DBNull value
            // becomes an empty string here, because its ToString returns "".
            if (e.Column.DataType == typeof(string))
            {
                e.ProposedValue = e.ProposedValue.ToString().Trim();
            }

            string colName = e.Column.ColumnName;

            switch (colName)
            {
                case "LogFileNameDisplay":
                    string filePath = e.ProposedValue.ToString();
                    // Work is skipped for an empty path and for a value equal to the one already
                    // stored, so setting the same path again does not rerun the helper.
                    if (string.IsNullOrEmpty(filePath) == false && e.Row[e.Column.ColumnName].ToString()!=filePath)
                    {
                        try
                        {
                            // The comparison is case-sensitive. For example, "C:\logs\run.txt" has
                            // extension ".txt" and becomes "run.log", dropping the directory.
                            // "run.LOG" also becomes "run.log".
                            if(System.IO.Path.GetExtension(filePath) != ".log")
                            {
                                e.ProposedValue =  System.IO.Path.GetFileNameWithoutExtension(filePath) + ".log";
                            }

                            // The helper receives the event after the trim and the extension
                            // change, so it sees the adjusted ProposedValue.
                            procExportFileHelper.ColumnChanging(sender, e);


                        }
                        catch (Exception exception)
                        {
                            // The error is shown first. The UIException then propagates out of the
                            // column assignment, so the proposed value is not stored.
                            EpiMessageBox.Show(exception.Message, EpiString.GetString("ProcessNetting"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            throw new Ice.Lib.Framework.UIException();
                        }
                    }
                    break;
            }

        }

        /// <summary>
        /// These explicit interface members forward to the base class, so Erp.UI.Lib helpers can
        /// reach the view, form, status bar and session through the interfaces.
        /// </summary>
        Ice.Lib.Framework.EpiDataView Erp.UI.Lib.IEpiProcTransactionExport.ReportParmsView
        {
            get { return base.ReportParmsView; }
            set { base.ReportParmsView = value; }
        }

        Ice.Lib.Framework.EpiBaseForm Erp.UI.Lib.IEpiTranBehavior.EpiBaseForm
        {
            get { return base.EpiBaseForm; }
            set { base.EpiBaseForm = value; }
        }

        void Erp.UI.Lib.IEpiTranBehavior.PushStatusText(string text, bool hourGlass)
        {
            base.PushStatusText(text, hourGlass);
        }

        void Erp.UI.Lib.IEpiTranBehavior.PopStatus()
        {
            base.PopStatus();
        }

        Ice.Core.Session Erp.UI.Lib.IEpiTranBehavior.CoreSession
        {
            get { return base.CoreSession; }
        }

        public delegate void OkBtnHandler();
    }
}
