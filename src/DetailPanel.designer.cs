namespace Erp.UI.Proc.ProcessNetting
{
    public class DetailPanel : Ice.Lib.Framework.EpiBasePanel 
    {
        private Ice.Lib.Framework.EpiGroupBox grpMain;
        public Ice.Lib.Framework.EpiTextBox txtNettingID;
        private Ice.Lib.Framework.EpiLabel lblNettingID;
        private Ice.Lib.Framework.EpiTextBox txtLogFileNameDisplay;
        public Ice.Lib.Framework.EpiButton btnLogFileName;
        private System.ComponentModel.IContainer components;

        public DetailPanel()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailPanel));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.grpMain = new Ice.Lib.Framework.EpiGroupBox();
            this.txtLogFileNameDisplay = new Ice.Lib.Framework.EpiTextBox();
            this.btnLogFileName = new Ice.Lib.Framework.EpiButton();
            this.txtNettingID = new Ice.Lib.Framework.EpiTextBox();
            this.lblNettingID = new Ice.Lib.Framework.EpiLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).BeginInit();
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogFileNameDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNettingID)).BeginInit();
            this.SuspendLayout();
            // 
            // grpMain
            // 
            this.grpMain.Controls.Add(this.txtLogFileNameDisplay);
            this.grpMain.Controls.Add(this.btnLogFileName);
            this.grpMain.Controls.Add(this.txtNettingID);
            this.grpMain.Controls.Add(this.lblNettingID);
            this.grpMain.EpiGuid = "5c107b9c-a16e-4904-bd8b-b8dd1c58bfa6";
            this.grpMain.Location = new System.Drawing.Point(8, 0);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(537, 85);
            this.grpMain.TabIndex = 21;
            // 
            // txtLogFileNameDisplay
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.txtLogFileNameDisplay.Appearance = appearance1;
            this.txtLogFileNameDisplay.AutoSize = false;
            this.txtLogFileNameDisplay.DBColumn = "LogFileNameDisplay";
            this.txtLogFileNameDisplay.EpiBinding = "ReportParam.LogFileNameDisplay";
            this.txtLogFileNameDisplay.EpiGuid = "40f08576-9b5f-43f5-a6fc-bc4afc70c0db";
            this.txtLogFileNameDisplay.EpiLabel = "btnLogFileName";
            this.txtLogFileNameDisplay.Location = new System.Drawing.Point(161, 47);
            this.txtLogFileNameDisplay.Name = "txtLogFileNameDisplay";
            this.txtLogFileNameDisplay.Size = new System.Drawing.Size(342, 21);
            this.txtLogFileNameDisplay.TabIndex = 2;
            // 
            // btnLogFileName
            // 
            this.btnLogFileName.DBColumn = "LogFileName";
            this.btnLogFileName.EpiBinding = "ReportParam.LogFileName";
            this.btnLogFileName.EpiGuid = "667edf23-dfc1-44f0-9255-34319ad39bb1";
            this.btnLogFileName.Location = new System.Drawing.Point(27, 47);
            this.btnLogFileName.Name = "btnLogFileName";
            this.btnLogFileName.Size = new System.Drawing.Size(130, 22);
            this.btnLogFileName.TabIndex = 1;
            resources.ApplyResources(this.btnLogFileName, "btnLogFileName");
            this.btnLogFileName.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // txtNettingID
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.txtNettingID.Appearance = appearance2;
            this.txtNettingID.AutoSize = false;
            this.txtNettingID.DBColumn = "NettingID";
            this.txtNettingID.EpiBinding = "ReportParam.NettingID";
            this.txtNettingID.EpiGuid = "aed8eebe-9245-43d5-8073-7d2a0c9518e9";
            this.txtNettingID.EpiLabel = "lblNettingID";
            this.txtNettingID.Location = new System.Drawing.Point(161, 21);
            this.txtNettingID.Name = "txtNettingID";
            this.txtNettingID.Size = new System.Drawing.Size(138, 20);
            this.txtNettingID.TabIndex = 0;
            // 
            // lblNettingID
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this.lblNettingID.Appearance = appearance3;
            this.lblNettingID.EpiGuid = "4a517212-d39f-4982-bc49-1cbf5ff76211";
            this.lblNettingID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblNettingID.Location = new System.Drawing.Point(37, 21);
            this.lblNettingID.Name = "lblNettingID";
            this.lblNettingID.Size = new System.Drawing.Size(120, 20);
            this.lblNettingID.TabIndex = 7;
            resources.ApplyResources(this.lblNettingID, "lblNettingID");
            // 
            // DetailPanel
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.grpMain);
            this.Name = "DetailPanel";
            this.Size = new System.Drawing.Size(550, 90);
            this.Controls.SetChildIndex(this.grpMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).EndInit();
            this.grpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtLogFileNameDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNettingID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
