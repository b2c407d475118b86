// Stand-in for the client program's process transaction (Ice.Lib.Framework.EpiProcessTrans),
// the data view it loads and the exception a screen throws to refuse a value.
using System;
using System.Collections.Generic;
using System.Data;
using Ice.Core;

namespace Ice.Lib.Framework
{
    public class EpiDataView
    {
        public string ViewName { get; set; }
        public DataView dataView { get; set; }

        public bool HasRow
        {
            get { return dataView != null && dataView.Count > 0; }
        }
    }

    public class UIException : Exception
    {
    }

    public abstract class EpiProcessTrans : IDisposable
    {
        private readonly Stack<string> status = new Stack<string>();

        protected EpiProcessTrans(object sender)
        {
            CoreSession = sender as Session;
            Name = GetType().FullName;
            ReportParmsView = new EpiDataView();
        }

        public string Name { get; private set; }
        public Session CoreSession { get; private set; }
        public EpiBaseForm EpiBaseForm { get; set; }
        public EpiDataView ReportParmsView { get; set; }

        /// <summary>The views that loadEpiDataView registered, by name.</summary>
        public Dictionary<string, EpiDataView> EpiDataViews { get; } = new Dictionary<string, EpiDataView>();

        public abstract void TransactionLoad();

        /// <summary>The host's hook before a screen loads its views; it has nothing to do here.</summary>
        protected void PreTransactionLoad(object trans)
        {
        }

        protected void loadEpiDataView(EpiDataView view, string name, DataTable table, bool option)
        {
            view.ViewName = name;
            view.dataView = new DataView(table);
            EpiDataViews[name] = view;
        }

        /// <summary>
        /// The text is only pushed on a private stack and hourGlass is ignored, so no status text
        /// or wait cursor appears, unlike the client program, which shows the text while the work
        /// runs; PopStatus only drops the top entry.
        /// </summary>
        public void PushStatusText(string text, bool hourGlass)
        {
            status.Push(text);
        }

        public void PopStatus()
        {
            status.Pop();
        }

        public bool GetNewParameters()
        {
            return adapterGetNewParameters();
        }

        public void RunDirect(string text)
        {
            Run(text, adapterRunDirect);
        }

        // The host's calls for jobs the screen leaves to it: schedule, recall, defaults, clear, tokens.
        public void SubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            Run("Schedule", () => adapterSubmitToAgent(agentID, agentSchedNum, agentTaskNum));
        }

        public void GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            Run("Recall", () => adapterGetParamsFromAgent(agentID, agentSchedNum, agentTaskNum));
        }

        public void SaveProcessTask()
        {
            Run("Save Defaults", adapterSaveProcessTask);
        }

        public void GetParamTaskDef()
        {
            Run("Load Defaults", adapterGetParamTaskDef);
        }

        public void ClearParameters()
        {
            Run("Clear", () => { adapterClearDataSets(); GetNewParameters(); });
        }

        public string GetTokenList(string tokenDataType)
        {
            return adapterGetTokenList(tokenDataType);
        }

        private void Run(string text, Action call)
        {
            PushStatusText(text, true);
            try
            {
                call();
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
            finally
            {
                PopStatus();
            }
        }

        protected abstract string adapterGetTokenList(string tokenDataType);
        protected abstract void adapterRunDirect();
        protected abstract void adapterSubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum);
        protected abstract void adapterGetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum);
        protected abstract void adapterClearDataSets();
        protected abstract bool adapterGetNewParameters();
        protected abstract void adapterGetParamTaskDef();
        protected abstract void adapterSaveProcessTask();
        protected internal abstract void OnButtonClick(string EpiBinding);

        public void Dispose()
        {
            Dispose(true);
        }

        public virtual void Dispose(bool disposing)
        {
        }
    }
}
