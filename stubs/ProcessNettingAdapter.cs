// Stand-in for the server's Process Netting process and its client (Erp.Adapters): the
// parameter data set, the log the process writes, the agent's scheduled tasks, the saved
// defaults and the token lists, all kept in this program.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace Erp.Adapters
{
    public class ProcessNettingDataSet : DataSet
    {
        public ProcessNettingDataSet()
        {
            ProcessNettingParam = Tables.Add("ProcessNettingParam");
            foreach (string column in new[] { "NettingID", "LogFileName", "LogFileNameDisplay" })
            {
                ProcessNettingParam.Columns.Add(column, typeof(string));
            }
        }

        public DataTable ProcessNettingParam { get; private set; }
    }

    public class ProcessNettingAdapter
    {
        private static readonly Dictionary<string, object[]> agentTasks = new Dictionary<string, object[]>();
        private static readonly Dictionary<string, string> tokenLists = new Dictionary<string, string>
        {
            { "Date", "Today~Yesterday~Tomorrow" },
        };
        private static object[] defaults;

        public ProcessNettingAdapter(object trans)
        {
        }

        public ProcessNettingDataSet ReportData { get; } = new ProcessNettingDataSet();

        private DataRow Row
        {
            get { return ReportData.ProcessNettingParam.Rows[0]; }
        }

        /// <summary>
        /// Always returns true without contacting anything, whereas the real adapter's BOConnect
        /// connects it to the server's business object before use.
        /// </summary>
        public bool BOConnect()
        {
            return true;
        }

        public bool GetNewParameters()
        {
            ReportData.ProcessNettingParam.Rows.Add(ReportData.ProcessNettingParam.NewRow());
            return true;
        }

        /// <summary>Runs the netting and writes its log at the row's LogFileName.</summary>
        public void RunDirect()
        {
            string path = Row["LogFileName"].ToString();
            if (path.Length == 0)
            {
                throw new InvalidOperationException("A log file name is required.");
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "Netting ID " + Row["NettingID"] + " processed." + Environment.NewLine);
        }

        public void SubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            agentTasks[AgentKey(agentID, agentSchedNum, agentTaskNum)] = Row.ItemArray;
        }

        public void GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            object[] values;
            string key = AgentKey(agentID, agentSchedNum, agentTaskNum);
            if (!agentTasks.TryGetValue(key, out values))
            {
                throw new InvalidOperationException("No task " + key + " at the agent.");
            }
            Row.ItemArray = values;
        }

        public void SaveProcessTask()
        {
            defaults = Row.ItemArray;
        }

        public void GetParamTaskDef()
        {
            if (defaults != null)
            {
                Row.ItemArray = defaults;
            }
        }

        public void clearData()
        {
            ReportData.Clear();
        }

        public string GetTokenList(string tokenDataType)
        {
            string tokens;
            return tokenLists.TryGetValue(tokenDataType, out tokens) ? tokens : "";
        }

        private static string AgentKey(string agentID, long agentSchedNum, int agentTaskNum)
        {
            return agentID + "/" + agentSchedNum + "/" + agentTaskNum;
        }
    }
}
