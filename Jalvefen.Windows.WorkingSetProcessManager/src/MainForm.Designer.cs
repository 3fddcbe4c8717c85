namespace Jalvefen.Windows.WorkingSetProcessManager
{
    partial class MainForm
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox TB_MinWorkingSet;
        private System.Windows.Forms.Label LBL_MinWorkingSet;
        private System.Windows.Forms.Label LBL_MaxWorkingSet;
        private System.Windows.Forms.TextBox TB_MaxWorkingSet;
        private System.Windows.Forms.Label LBL_Processes;
        private System.Windows.Forms.Button BTN_SetWorkingSet;
        private System.Windows.Forms.DataGridView dGV_Processes;
        private System.Windows.Forms.Button BTN_SearchProcs;
        private System.Windows.Forms.TextBox TB_ProcToSearch;
        private System.Windows.Forms.Label LBL_SearchProc;
        private System.Windows.Forms.Button BTN_CheckMaxWorkingSet;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TB_ProcMaxPossibleWorkingSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGV_Col_Environment;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGV_Col_ProcName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGV_Col_ProcID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TB_MinPossibleWorkingSet;

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.TB_MinWorkingSet = new System.Windows.Forms.TextBox();
            this.LBL_MinWorkingSet = new System.Windows.Forms.Label();
            this.LBL_MaxWorkingSet = new System.Windows.Forms.Label();
            this.TB_MaxWorkingSet = new System.Windows.Forms.TextBox();
            this.LBL_Processes = new System.Windows.Forms.Label();
            this.BTN_SetWorkingSet = new System.Windows.Forms.Button();
            this.dGV_Processes = new System.Windows.Forms.DataGridView();
            this.dGV_Col_Environment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGV_Col_ProcName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGV_Col_ProcID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BTN_SearchProcs = new System.Windows.Forms.Button();
            this.TB_ProcToSearch = new System.Windows.Forms.TextBox();
            this.LBL_SearchProc = new System.Windows.Forms.Label();
            this.BTN_CheckMaxWorkingSet = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.TB_ProcMaxPossibleWorkingSet = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TB_MinPossibleWorkingSet = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_Processes)).BeginInit();
            this.SuspendLayout();
            // 
            // TB_MinWorkingSet
            // 
            this.TB_MinWorkingSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_MinWorkingSet.Location = new System.Drawing.Point(346, 90);
            this.TB_MinWorkingSet.Name = "TB_MinWorkingSet";
            this.TB_MinWorkingSet.Size = new System.Drawing.Size(108, 20);
            this.TB_MinWorkingSet.TabIndex = 2;
            // 
            // LBL_MinWorkingSet
            // 
            this.LBL_MinWorkingSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_MinWorkingSet.AutoSize = true;
            this.LBL_MinWorkingSet.Location = new System.Drawing.Point(232, 93);
            this.LBL_MinWorkingSet.Name = "LBL_MinWorkingSet";
            this.LBL_MinWorkingSet.Size = new System.Drawing.Size(100, 13);
            this.LBL_MinWorkingSet.TabIndex = 1;
            this.LBL_MinWorkingSet.Text = "Minimo working set:";
            // 
            // LBL_MaxWorkingSet
            // 
            this.LBL_MaxWorkingSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_MaxWorkingSet.AutoSize = true;
            this.LBL_MaxWorkingSet.Location = new System.Drawing.Point(232, 119);
            this.LBL_MaxWorkingSet.Name = "LBL_MaxWorkingSet";
            this.LBL_MaxWorkingSet.Size = new System.Drawing.Size(108, 13);
            this.LBL_MaxWorkingSet.TabIndex = 3;
            this.LBL_MaxWorkingSet.Text = "Massimo working set:";
            // 
            // TB_MaxWorkingSet
            // 
            this.TB_MaxWorkingSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_MaxWorkingSet.Location = new System.Drawing.Point(346, 116);
            this.TB_MaxWorkingSet.Name = "TB_MaxWorkingSet";
            this.TB_MaxWorkingSet.Size = new System.Drawing.Size(108, 20);
            this.TB_MaxWorkingSet.TabIndex = 3;
            // 
            // LBL_Processes
            // 
            this.LBL_Processes.AutoSize = true;
            this.LBL_Processes.Location = new System.Drawing.Point(12, 9);
            this.LBL_Processes.Name = "LBL_Processes";
            this.LBL_Processes.Size = new System.Drawing.Size(50, 13);
            this.LBL_Processes.TabIndex = 5;
            this.LBL_Processes.Text = "Processi:";
            // 
            // BTN_SetWorkingSet
            // 
            this.BTN_SetWorkingSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_SetWorkingSet.Location = new System.Drawing.Point(369, 142);
            this.BTN_SetWorkingSet.Name = "BTN_SetWorkingSet";
            this.BTN_SetWorkingSet.Size = new System.Drawing.Size(85, 25);
            this.BTN_SetWorkingSet.TabIndex = 4;
            this.BTN_SetWorkingSet.Text = "Imposta";
            this.BTN_SetWorkingSet.UseVisualStyleBackColor = true;
            this.BTN_SetWorkingSet.Click += new System.EventHandler(this.BTN_SetWorkingSet_Click);
            // 
            // dGV_Processes
            // 
            this.dGV_Processes.AllowUserToAddRows = false;
            this.dGV_Processes.AllowUserToDeleteRows = false;
            this.dGV_Processes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dGV_Processes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGV_Processes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dGV_Col_Environment,
            this.dGV_Col_ProcName,
            this.dGV_Col_ProcID});
            this.dGV_Processes.Location = new System.Drawing.Point(12, 25);
            this.dGV_Processes.Name = "dGV_Processes";
            this.dGV_Processes.ReadOnly = true;
            this.dGV_Processes.RowHeadersVisible = false;
            this.dGV_Processes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGV_Processes.Size = new System.Drawing.Size(217, 282);
            this.dGV_Processes.TabIndex = 6;
            this.dGV_Processes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGV_Processes_CellClick);
            // 
            // dGV_Col_Environment
            // 
            this.dGV_Col_Environment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dGV_Col_Environment.DataPropertyName = "ENV";
            this.dGV_Col_Environment.HeaderText = "ENV";
            this.dGV_Col_Environment.Name = "dGV_Col_Environment";
            this.dGV_Col_Environment.ReadOnly = true;
            // 
            // dGV_Col_ProcName
            // 
            this.dGV_Col_ProcName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dGV_Col_ProcName.DataPropertyName = "Name";
            this.dGV_Col_ProcName.HeaderText = "Name";
            this.dGV_Col_ProcName.Name = "dGV_Col_ProcName";
            this.dGV_Col_ProcName.ReadOnly = true;
            // 
            // dGV_Col_ProcID
            // 
            this.dGV_Col_ProcID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dGV_Col_ProcID.DataPropertyName = "PID";
            this.dGV_Col_ProcID.HeaderText = "PID";
            this.dGV_Col_ProcID.Name = "dGV_Col_ProcID";
            this.dGV_Col_ProcID.ReadOnly = true;
            // 
            // BTN_SearchProcs
            // 
            this.BTN_SearchProcs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_SearchProcs.Location = new System.Drawing.Point(379, 53);
            this.BTN_SearchProcs.Name = "BTN_SearchProcs";
            this.BTN_SearchProcs.Size = new System.Drawing.Size(75, 22);
            this.BTN_SearchProcs.TabIndex = 1;
            this.BTN_SearchProcs.Text = "Cerca...";
            this.BTN_SearchProcs.UseVisualStyleBackColor = true;
            this.BTN_SearchProcs.Click += new System.EventHandler(this.BTN_SearchProcs_Click);
            // 
            // TB_ProcToSearch
            // 
            this.TB_ProcToSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_ProcToSearch.Location = new System.Drawing.Point(346, 27);
            this.TB_ProcToSearch.Name = "TB_ProcToSearch";
            this.TB_ProcToSearch.Size = new System.Drawing.Size(108, 20);
            this.TB_ProcToSearch.TabIndex = 0;
            this.TB_ProcToSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TB_ProcToSearch_KeyUp);
            // 
            // LBL_SearchProc
            // 
            this.LBL_SearchProc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_SearchProc.AutoSize = true;
            this.LBL_SearchProc.Location = new System.Drawing.Point(248, 30);
            this.LBL_SearchProc.Name = "LBL_SearchProc";
            this.LBL_SearchProc.Size = new System.Drawing.Size(84, 13);
            this.LBL_SearchProc.TabIndex = 10;
            this.LBL_SearchProc.Text = "Cerca processo:";
            // 
            // BTN_CheckMaxWorkingSet
            // 
            this.BTN_CheckMaxWorkingSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_CheckMaxWorkingSet.Location = new System.Drawing.Point(379, 254);
            this.BTN_CheckMaxWorkingSet.Name = "BTN_CheckMaxWorkingSet";
            this.BTN_CheckMaxWorkingSet.Size = new System.Drawing.Size(75, 23);
            this.BTN_CheckMaxWorkingSet.TabIndex = 5;
            this.BTN_CheckMaxWorkingSet.Text = "Avvia";
            this.BTN_CheckMaxWorkingSet.UseVisualStyleBackColor = true;
            this.BTN_CheckMaxWorkingSet.Click += new System.EventHandler(this.BTN_CheckMaxWorkingSet_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(232, 231);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 26);
            this.label1.TabIndex = 13;
            this.label1.Text = "Massimo working set:\r\ndisponibile";
            // 
            // TB_ProcMaxPossibleWorkingSet
            // 
            this.TB_ProcMaxPossibleWorkingSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_ProcMaxPossibleWorkingSet.BackColor = System.Drawing.Color.White;
            this.TB_ProcMaxPossibleWorkingSet.Location = new System.Drawing.Point(346, 228);
            this.TB_ProcMaxPossibleWorkingSet.Name = "TB_ProcMaxPossibleWorkingSet";
            this.TB_ProcMaxPossibleWorkingSet.ReadOnly = true;
            this.TB_ProcMaxPossibleWorkingSet.Size = new System.Drawing.Size(108, 20);
            this.TB_ProcMaxPossibleWorkingSet.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(232, 193);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 26);
            this.label2.TabIndex = 15;
            this.label2.Text = "Minimo working set:\r\ndisponibile";
            // 
            // TB_MinPossibleWorkingSet
            // 
            this.TB_MinPossibleWorkingSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_MinPossibleWorkingSet.BackColor = System.Drawing.Color.White;
            this.TB_MinPossibleWorkingSet.Location = new System.Drawing.Point(346, 190);
            this.TB_MinPossibleWorkingSet.Name = "TB_MinPossibleWorkingSet";
            this.TB_MinPossibleWorkingSet.ReadOnly = true;
            this.TB_MinPossibleWorkingSet.Size = new System.Drawing.Size(108, 20);
            this.TB_MinPossibleWorkingSet.TabIndex = 14;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 319);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TB_MinPossibleWorkingSet);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TB_ProcMaxPossibleWorkingSet);
            this.Controls.Add(this.BTN_CheckMaxWorkingSet);
            this.Controls.Add(this.LBL_SearchProc);
            this.Controls.Add(this.TB_ProcToSearch);
            this.Controls.Add(this.BTN_SearchProcs);
            this.Controls.Add(this.dGV_Processes);
            this.Controls.Add(this.BTN_SetWorkingSet);
            this.Controls.Add(this.LBL_Processes);
            this.Controls.Add(this.LBL_MaxWorkingSet);
            this.Controls.Add(this.TB_MaxWorkingSet);
            this.Controls.Add(this.LBL_MinWorkingSet);
            this.Controls.Add(this.TB_MinWorkingSet);
            this.Name = "MainForm";
            this.ShowInTaskbar = false;
            this.Text = "Process working set manager";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            ((System.ComponentModel.ISupportInitialize)(this.dGV_Processes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
