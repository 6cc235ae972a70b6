namespace TORRONIX
{
    partial class Form1
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel LoginPanel;
        private System.Windows.Forms.Label PasswordLabel;
        private System.Windows.Forms.Label AccountLabel;
        private System.Windows.Forms.TextBox PasswordTextBox;
        private System.Windows.Forms.TextBox AccountTextBox;
        private System.Windows.Forms.Button LoginButton;
        private System.Windows.Forms.Panel SimulationMenuPanel;
        private System.Windows.Forms.Button ChooseScaffoldButton;
        private System.Windows.Forms.Button ChooseConfinedSpaceButton;
        private System.Windows.Forms.Button ChooseAerialPlatformButton;
        private System.Windows.Forms.Button ChooseChemicalButton;
        private System.Windows.Forms.Panel ChooseTraineePanel;
        private System.Windows.Forms.Button ChooseTraineeButton;
        private System.Windows.Forms.ListView HardwareInitInfoListView;
        private System.Windows.Forms.Panel TrainingConfigurationPanel;
        private System.Windows.Forms.Button ReturnChooseTraineeButton;
        private System.Windows.Forms.Button LogoutBtn;
        private System.Windows.Forms.ColumnHeader HardwareInitInfoNameColumn;
        private System.Windows.Forms.ColumnHeader HardwareInitInfoStatusColumn;
        private System.Windows.Forms.DataGridView CurrentTraineeDataGridView;
        private System.Windows.Forms.Button ToTrainProcessButton;
        private System.Windows.Forms.FlowLayoutPanel TrainingArgFLPanel;
        private System.Windows.Forms.Panel SimulationProcessPanel;
        private System.Windows.Forms.Button StartTrainButton;
        private System.Windows.Forms.Button SurveillanceBtn1;
        private Vlc.DotNet.Forms.VlcControl vlcControl1;
        private Vlc.DotNet.Forms.VlcControl vlcControl2;
        private Vlc.DotNet.Forms.VlcControl vlcControl3;
        private Vlc.DotNet.Forms.VlcControl vlcControl4;
        private System.Windows.Forms.DataGridView ChooseTraineeDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn TraineeIDColumn;
        private bool IsVlcZoomed;
        private System.Collections.Generic.List<System.Tuple<System.Drawing.Point, int, int>> VLCRecord = new System.Collections.Generic.List<System.Tuple<System.Drawing.Point, int, int>>();
        private System.Collections.Generic.List<Vlc.DotNet.Forms.VlcControl> VLCList = new System.Collections.Generic.List<Vlc.DotNet.Forms.VlcControl>();
        private System.Windows.Forms.Label HardwareInfoLabel;
        private System.Windows.Forms.Label HardwareManipulationLabel;
        private System.Windows.Forms.FlowLayoutPanel HardwareInfoFLPanel;
        private System.Windows.Forms.FlowLayoutPanel HardwareManipulationFLPanel;
        private System.Windows.Forms.Label TrainingConfigurationLabel;
        private System.Windows.Forms.Button EndTraining;
        private System.Windows.Forms.DataGridView ScoreboardDataGridView;
        private System.Windows.Forms.Button testBtn;
        private System.Windows.Forms.Button PauseTrainingBtn;
        private System.Windows.Forms.Button SurveillanceBtn4;
        private System.Windows.Forms.Button SurveillanceBtn3;
        private System.Windows.Forms.Button SurveillanceBtn2;
        private System.Windows.Forms.Panel SummaryPanel;
        private System.Windows.Forms.Button CloseProgramBtn;
        private System.Windows.Forms.Button Back2SimProcessBtn;
        private System.Windows.Forms.Button Back2TrainingConfigBtn;
        private System.Windows.Forms.Button Back2ChooseTraineeBtn;
        private System.Windows.Forms.Button ScoreUploadBtn;
        private System.Windows.Forms.Label ChosenTraineeLabel;
        private System.Windows.Forms.Label AttendedTraineeLabel;
        private System.Windows.Forms.DataGridView ChosenTraineeDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChosenTraineeIDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn GenderColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn BirthColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PerIDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TelephoneColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmailColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn IndustryColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CompanyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DepartmentColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn JobTitleColumn;
        private System.Windows.Forms.Button TestBtn1;
        private System.Windows.Forms.Button TestAddAttendBtn;
        private System.Windows.Forms.Button TestRecieveRecordBtn;

        private System.Windows.Forms.Button TestCreateScoreBtn;
        private System.Windows.Forms.Button TestXRCreateScoreBtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScoreBoardUnitCodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScoreBoardNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScoreBoardPerIDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScoreBoardPassColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScoreBoardScoreColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScoreBoardStartDateTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScoreBoardEndDateTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScoreBoardTestTimeLastColumn;
        private System.Windows.Forms.Button testBtn2;
        private System.Windows.Forms.Button testBtn3;
        private System.Windows.Forms.Button TestARcontentButton;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            LoginPanel = new System.Windows.Forms.Panel();
            TestBtn1 = new System.Windows.Forms.Button();
            AccountLabel = new System.Windows.Forms.Label();
            PasswordLabel = new System.Windows.Forms.Label();
            AccountTextBox = new System.Windows.Forms.TextBox();
            PasswordTextBox = new System.Windows.Forms.TextBox();
            LoginButton = new System.Windows.Forms.Button();
            SimulationMenuPanel = new System.Windows.Forms.Panel();
            LogoutBtn = new System.Windows.Forms.Button();
            ChooseChemicalButton = new System.Windows.Forms.Button();
            ChooseAerialPlatformButton = new System.Windows.Forms.Button();
            ChooseConfinedSpaceButton = new System.Windows.Forms.Button();
            ChooseScaffoldButton = new System.Windows.Forms.Button();
            ChooseTraineePanel = new System.Windows.Forms.Panel();
            testBtn3 = new System.Windows.Forms.Button();
            testBtn2 = new System.Windows.Forms.Button();
            testBtn = new System.Windows.Forms.Button();
            TestAddAttendBtn = new System.Windows.Forms.Button();
            ChosenTraineeLabel = new System.Windows.Forms.Label();
            AttendedTraineeLabel = new System.Windows.Forms.Label();
            ChosenTraineeDataGridView = new System.Windows.Forms.DataGridView();
            ChosenTraineeIDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ChooseTraineeDataGridView = new System.Windows.Forms.DataGridView();
            TraineeIDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            HardwareInitInfoListView = new System.Windows.Forms.ListView();
            HardwareInitInfoNameColumn = new System.Windows.Forms.ColumnHeader();
            HardwareInitInfoStatusColumn = new System.Windows.Forms.ColumnHeader();
            ChooseTraineeButton = new System.Windows.Forms.Button();
            TrainingConfigurationPanel = new System.Windows.Forms.Panel();
            TestARcontentButton = new System.Windows.Forms.Button();
            TestRecieveRecordBtn = new System.Windows.Forms.Button();
            TrainingConfigurationLabel = new System.Windows.Forms.Label();
            TrainingArgFLPanel = new System.Windows.Forms.FlowLayoutPanel();
            ToTrainProcessButton = new System.Windows.Forms.Button();
            CurrentTraineeDataGridView = new System.Windows.Forms.DataGridView();
            IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            GenderColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            BirthColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PerIDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            AccountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            TelephoneColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            EmailColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            IndustryColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            CompanyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DepartmentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            JobTitleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ReturnChooseTraineeButton = new System.Windows.Forms.Button();
            SimulationProcessPanel = new System.Windows.Forms.Panel();
            PauseTrainingBtn = new System.Windows.Forms.Button();
            EndTraining = new System.Windows.Forms.Button();
            HardwareInfoLabel = new System.Windows.Forms.Label();
            HardwareManipulationLabel = new System.Windows.Forms.Label();
            HardwareInfoFLPanel = new System.Windows.Forms.FlowLayoutPanel();
            HardwareManipulationFLPanel = new System.Windows.Forms.FlowLayoutPanel();
            StartTrainButton = new System.Windows.Forms.Button();
            SurveillanceBtn1 = new System.Windows.Forms.Button();
            SurveillanceBtn2 = new System.Windows.Forms.Button();
            SurveillanceBtn3 = new System.Windows.Forms.Button();
            SurveillanceBtn4 = new System.Windows.Forms.Button();
            vlcControl1 = new Vlc.DotNet.Forms.VlcControl();
            vlcControl2 = new Vlc.DotNet.Forms.VlcControl();
            vlcControl3 = new Vlc.DotNet.Forms.VlcControl();
            vlcControl4 = new Vlc.DotNet.Forms.VlcControl();
            ScoreboardDataGridView = new System.Windows.Forms.DataGridView();
            ScoreBoardUnitCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ScoreBoardNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ScoreBoardPerIDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ScoreBoardPassColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ScoreBoardScoreColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ScoreBoardStartDateTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ScoreBoardEndDateTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ScoreBoardTestTimeLastColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SummaryPanel = new System.Windows.Forms.Panel();
            TestXRCreateScoreBtn = new System.Windows.Forms.Button();
            TestCreateScoreBtn = new System.Windows.Forms.Button();
            CloseProgramBtn = new System.Windows.Forms.Button();
            Back2SimProcessBtn = new System.Windows.Forms.Button();
            Back2TrainingConfigBtn = new System.Windows.Forms.Button();
            Back2ChooseTraineeBtn = new System.Windows.Forms.Button();
            ScoreUploadBtn = new System.Windows.Forms.Button();
            LoginPanel.SuspendLayout();
            SimulationMenuPanel.SuspendLayout();
            ChooseTraineePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ChosenTraineeDataGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ChooseTraineeDataGridView).BeginInit();
            TrainingConfigurationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)CurrentTraineeDataGridView).BeginInit();
            SimulationProcessPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)vlcControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)vlcControl2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)vlcControl3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)vlcControl4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ScoreboardDataGridView).BeginInit();
            SummaryPanel.SuspendLayout();
            SuspendLayout();
            // 
            // LoginPanel
            // 
            LoginPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            LoginPanel.Controls.Add(TestBtn1);
            LoginPanel.Controls.Add(AccountLabel);
            LoginPanel.Controls.Add(PasswordLabel);
            LoginPanel.Controls.Add(AccountTextBox);
            LoginPanel.Controls.Add(PasswordTextBox);
            LoginPanel.Controls.Add(LoginButton);
            LoginPanel.Location = new System.Drawing.Point(0, 0);
            LoginPanel.Margin = new System.Windows.Forms.Padding(4);
            LoginPanel.Name = "LoginPanel";
            LoginPanel.Size = new System.Drawing.Size(1151, 638);
            LoginPanel.TabIndex = 0;
            LoginPanel.Paint += LoginPanel_Paint;
            // 
            // TestBtn1
            // 
            TestBtn1.AutoSize = true;
            TestBtn1.BackColor = System.Drawing.Color.LavenderBlush;
            TestBtn1.Location = new System.Drawing.Point(909, 79);
            TestBtn1.Name = "TestBtn1";
            TestBtn1.Size = new System.Drawing.Size(154, 29);
            TestBtn1.TabIndex = 5;
            TestBtn1.Text = "測試按鈕：直接登入";
            TestBtn1.UseVisualStyleBackColor = false;
            TestBtn1.Visible = false;
            TestBtn1.Click += TestBtn1_Click;
            // 
            // AccountLabel
            // 
            AccountLabel.AutoSize = true;
            AccountLabel.Font = new System.Drawing.Font("微軟正黑體", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            AccountLabel.Location = new System.Drawing.Point(443, 253);
            AccountLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            AccountLabel.Name = "AccountLabel";
            AccountLabel.Size = new System.Drawing.Size(69, 35);
            AccountLabel.TabIndex = 3;
            AccountLabel.Text = "帳號";
            // 
            // PasswordLabel
            // 
            PasswordLabel.AutoSize = true;
            PasswordLabel.Font = new System.Drawing.Font("微軟正黑體", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            PasswordLabel.Location = new System.Drawing.Point(443, 313);
            PasswordLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            PasswordLabel.Name = "PasswordLabel";
            PasswordLabel.Size = new System.Drawing.Size(69, 35);
            PasswordLabel.TabIndex = 4;
            PasswordLabel.Text = "密碼";
            // 
            // AccountTextBox
            // 
            AccountTextBox.Font = new System.Drawing.Font("Microsoft JhengHei UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            AccountTextBox.Location = new System.Drawing.Point(520, 253);
            AccountTextBox.Margin = new System.Windows.Forms.Padding(4);
            AccountTextBox.Name = "AccountTextBox";
            AccountTextBox.Size = new System.Drawing.Size(195, 41);
            AccountTextBox.TabIndex = 1;
            // 
            // PasswordTextBox
            // 
            PasswordTextBox.Font = new System.Drawing.Font("Microsoft JhengHei UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            PasswordTextBox.Location = new System.Drawing.Point(520, 313);
            PasswordTextBox.Margin = new System.Windows.Forms.Padding(4);
            PasswordTextBox.Name = "PasswordTextBox";
            PasswordTextBox.Size = new System.Drawing.Size(195, 41);
            PasswordTextBox.TabIndex = 2;
            // 
            // LoginButton
            // 
            LoginButton.AutoSize = true;
            LoginButton.BackColor = System.Drawing.Color.Transparent;
            LoginButton.Font = new System.Drawing.Font("微軟正黑體", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            LoginButton.Location = new System.Drawing.Point(457, 374);
            LoginButton.Margin = new System.Windows.Forms.Padding(4);
            LoginButton.Name = "LoginButton";
            LoginButton.Size = new System.Drawing.Size(258, 66);
            LoginButton.TabIndex = 0;
            LoginButton.Text = "登入";
            LoginButton.UseVisualStyleBackColor = false;
            LoginButton.Click += LoginButton_Click;
            // 
            // SimulationMenuPanel
            // 
            SimulationMenuPanel.Controls.Add(LogoutBtn);
            SimulationMenuPanel.Controls.Add(ChooseChemicalButton);
            SimulationMenuPanel.Controls.Add(ChooseAerialPlatformButton);
            SimulationMenuPanel.Controls.Add(ChooseConfinedSpaceButton);
            SimulationMenuPanel.Controls.Add(ChooseScaffoldButton);
            SimulationMenuPanel.Location = new System.Drawing.Point(0, 0);
            SimulationMenuPanel.Margin = new System.Windows.Forms.Padding(4);
            SimulationMenuPanel.Name = "SimulationMenuPanel";
            SimulationMenuPanel.Size = new System.Drawing.Size(1151, 638);
            SimulationMenuPanel.TabIndex = 5;
            SimulationMenuPanel.Paint += SimulationMenuPanel_Paint;
            // 
            // LogoutBtn
            // 
            LogoutBtn.BackColor = System.Drawing.SystemColors.ActiveCaption;
            LogoutBtn.Font = new System.Drawing.Font("Microsoft JhengHei UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            LogoutBtn.Location = new System.Drawing.Point(61, 49);
            LogoutBtn.Margin = new System.Windows.Forms.Padding(4);
            LogoutBtn.Name = "LogoutBtn";
            LogoutBtn.Size = new System.Drawing.Size(121, 51);
            LogoutBtn.TabIndex = 5;
            LogoutBtn.Text = "登出";
            LogoutBtn.UseVisualStyleBackColor = false;
            LogoutBtn.Click += LogOut;
            // 
            // ChooseChemicalButton
            // 
            ChooseChemicalButton.BackColor = System.Drawing.Color.PaleGreen;
            ChooseChemicalButton.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            ChooseChemicalButton.Location = new System.Drawing.Point(822, 229);
            ChooseChemicalButton.Margin = new System.Windows.Forms.Padding(4);
            ChooseChemicalButton.Name = "ChooseChemicalButton";
            ChooseChemicalButton.Size = new System.Drawing.Size(208, 230);
            ChooseChemicalButton.TabIndex = 0;
            ChooseChemicalButton.Text = "矽甲烷";
            ChooseChemicalButton.UseVisualStyleBackColor = false;
            ChooseChemicalButton.Click += ChooseChemicalButton_Click;
            // 
            // ChooseAerialPlatformButton
            // 
            ChooseAerialPlatformButton.BackColor = System.Drawing.Color.Orange;
            ChooseAerialPlatformButton.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            ChooseAerialPlatformButton.Location = new System.Drawing.Point(345, 229);
            ChooseAerialPlatformButton.Margin = new System.Windows.Forms.Padding(4);
            ChooseAerialPlatformButton.Name = "ChooseAerialPlatformButton";
            ChooseAerialPlatformButton.Size = new System.Drawing.Size(208, 230);
            ChooseAerialPlatformButton.TabIndex = 1;
            ChooseAerialPlatformButton.Text = "高空工作車";
            ChooseAerialPlatformButton.UseVisualStyleBackColor = false;
            ChooseAerialPlatformButton.Click += ChooseAerialPlatformButton_Click;
            // 
            // ChooseConfinedSpaceButton
            // 
            ChooseConfinedSpaceButton.BackColor = System.Drawing.Color.Yellow;
            ChooseConfinedSpaceButton.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            ChooseConfinedSpaceButton.Location = new System.Drawing.Point(582, 229);
            ChooseConfinedSpaceButton.Margin = new System.Windows.Forms.Padding(4);
            ChooseConfinedSpaceButton.Name = "ChooseConfinedSpaceButton";
            ChooseConfinedSpaceButton.Size = new System.Drawing.Size(208, 230);
            ChooseConfinedSpaceButton.TabIndex = 2;
            ChooseConfinedSpaceButton.Text = "下水道清淤";
            ChooseConfinedSpaceButton.UseVisualStyleBackColor = false;
            ChooseConfinedSpaceButton.Click += ChooseConfinedSpaceButton_Click;
            // 
            // ChooseScaffoldButton
            // 
            ChooseScaffoldButton.BackColor = System.Drawing.Color.Salmon;
            ChooseScaffoldButton.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            ChooseScaffoldButton.Location = new System.Drawing.Point(107, 229);
            ChooseScaffoldButton.Margin = new System.Windows.Forms.Padding(4);
            ChooseScaffoldButton.Name = "ChooseScaffoldButton";
            ChooseScaffoldButton.Size = new System.Drawing.Size(208, 230);
            ChooseScaffoldButton.TabIndex = 3;
            ChooseScaffoldButton.Text = "施工架";
            ChooseScaffoldButton.UseVisualStyleBackColor = false;
            ChooseScaffoldButton.Click += ChooseScaffoldButton_Click;
            // 
            // ChooseTraineePanel
            // 
            ChooseTraineePanel.Controls.Add(testBtn3);
            ChooseTraineePanel.Controls.Add(testBtn2);
            ChooseTraineePanel.Controls.Add(testBtn);
            ChooseTraineePanel.Controls.Add(TestAddAttendBtn);
            ChooseTraineePanel.Controls.Add(ChosenTraineeLabel);
            ChooseTraineePanel.Controls.Add(AttendedTraineeLabel);
            ChooseTraineePanel.Controls.Add(ChosenTraineeDataGridView);
            ChooseTraineePanel.Controls.Add(ChooseTraineeDataGridView);
            ChooseTraineePanel.Controls.Add(HardwareInitInfoListView);
            ChooseTraineePanel.Controls.Add(ChooseTraineeButton);
            ChooseTraineePanel.Location = new System.Drawing.Point(0, 0);
            ChooseTraineePanel.Margin = new System.Windows.Forms.Padding(4);
            ChooseTraineePanel.Name = "ChooseTraineePanel";
            ChooseTraineePanel.Size = new System.Drawing.Size(1151, 638);
            ChooseTraineePanel.TabIndex = 5;
            // 
            // testBtn3
            // 
            testBtn3.AutoSize = true;
            testBtn3.BackColor = System.Drawing.Color.LavenderBlush;
            testBtn3.Location = new System.Drawing.Point(935, 417);
            testBtn3.Name = "testBtn3";
            testBtn3.Size = new System.Drawing.Size(186, 29);
            testBtn3.TabIndex = 13;
            testBtn3.Text = "測試按鈕：註冊Cource";
            testBtn3.UseVisualStyleBackColor = false;
            testBtn3.Visible = false;
            testBtn3.Click += testBtn3_Click;
            // 
            // testBtn2
            // 
            testBtn2.AutoSize = true;
            testBtn2.BackColor = System.Drawing.Color.LavenderBlush;
            testBtn2.Location = new System.Drawing.Point(935, 374);
            testBtn2.Name = "testBtn2";
            testBtn2.Size = new System.Drawing.Size(187, 29);
            testBtn2.TabIndex = 13;
            testBtn2.Text = "測試按鈕：註冊Vibrartor";
            testBtn2.UseVisualStyleBackColor = false;
            testBtn2.Visible = false;
            testBtn2.Click += testBtn2_Click;
            // 
            // testBtn
            // 
            testBtn.AutoSize = true;
            testBtn.BackColor = System.Drawing.Color.LavenderBlush;
            testBtn.Location = new System.Drawing.Point(935, 334);
            testBtn.Name = "testBtn";
            testBtn.Size = new System.Drawing.Size(186, 29);
            testBtn.TabIndex = 13;
            testBtn.Text = "測試按鈕：註冊GasDetector";
            testBtn.UseVisualStyleBackColor = false;
            testBtn.Visible = false;
            testBtn.Click += testBtn_Click;
            // 
            // TestAddAttendBtn
            // 
            TestAddAttendBtn.AutoSize = true;
            TestAddAttendBtn.BackColor = System.Drawing.Color.LavenderBlush;
            TestAddAttendBtn.Location = new System.Drawing.Point(73, 567);
            TestAddAttendBtn.Name = "TestAddAttendBtn";
            TestAddAttendBtn.Size = new System.Drawing.Size(242, 46);
            TestAddAttendBtn.TabIndex = 10;
            TestAddAttendBtn.Text = "測試按鈕：新增已出席人員";
            TestAddAttendBtn.UseVisualStyleBackColor = false;
            TestAddAttendBtn.Visible = false;
            TestAddAttendBtn.Click += TestAddAttendBtn_Click;
            // 
            // ChosenTraineeLabel
            // 
            ChosenTraineeLabel.AutoSize = true;
            ChosenTraineeLabel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            ChosenTraineeLabel.Location = new System.Drawing.Point(372, 24);
            ChosenTraineeLabel.Name = "ChosenTraineeLabel";
            ChosenTraineeLabel.Size = new System.Drawing.Size(90, 21);
            ChosenTraineeLabel.TabIndex = 9;
            ChosenTraineeLabel.Text = "已選擇人員";
            // 
            // AttendedTraineeLabel
            // 
            AttendedTraineeLabel.AutoSize = true;
            AttendedTraineeLabel.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            AttendedTraineeLabel.Location = new System.Drawing.Point(73, 24);
            AttendedTraineeLabel.Name = "AttendedTraineeLabel";
            AttendedTraineeLabel.Size = new System.Drawing.Size(74, 21);
            AttendedTraineeLabel.TabIndex = 8;
            AttendedTraineeLabel.Text = "出席人員";
            // 
            // ChosenTraineeDataGridView
            // 
            ChosenTraineeDataGridView.AllowUserToAddRows = false;
            ChosenTraineeDataGridView.AllowUserToDeleteRows = false;
            ChosenTraineeDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ChosenTraineeDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { ChosenTraineeIDColumn });
            ChosenTraineeDataGridView.Location = new System.Drawing.Point(366, 47);
            ChosenTraineeDataGridView.Name = "ChosenTraineeDataGridView";
            ChosenTraineeDataGridView.RowHeadersWidth = 40;
            ChosenTraineeDataGridView.RowTemplate.Height = 25;
            ChosenTraineeDataGridView.Size = new System.Drawing.Size(242, 499);
            ChosenTraineeDataGridView.TabIndex = 7;
            ChosenTraineeDataGridView.RowHeaderMouseClick += ChosenTraineeDataGridView_RowHeaderMouseClick;
            // 
            // ChosenTraineeIDColumn
            // 
            ChosenTraineeIDColumn.HeaderText = "受訓人ID";
            ChosenTraineeIDColumn.MinimumWidth = 6;
            ChosenTraineeIDColumn.Name = "ChosenTraineeIDColumn";
            ChosenTraineeIDColumn.ReadOnly = true;
            ChosenTraineeIDColumn.Width = 200;
            // 
            // ChooseTraineeDataGridView
            // 
            ChooseTraineeDataGridView.AllowUserToAddRows = false;
            ChooseTraineeDataGridView.AllowUserToDeleteRows = false;
            ChooseTraineeDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ChooseTraineeDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { TraineeIDColumn });
            ChooseTraineeDataGridView.Location = new System.Drawing.Point(73, 49);
            ChooseTraineeDataGridView.Name = "ChooseTraineeDataGridView";
            ChooseTraineeDataGridView.RowHeadersWidth = 40;
            ChooseTraineeDataGridView.RowTemplate.Height = 25;
            ChooseTraineeDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            ChooseTraineeDataGridView.Size = new System.Drawing.Size(242, 499);
            ChooseTraineeDataGridView.TabIndex = 6;
            ChooseTraineeDataGridView.RowHeaderMouseClick += ChooseTraineeDataGridView_RowHeaderMouseClick;
            // 
            // TraineeIDColumn
            // 
            TraineeIDColumn.HeaderText = "受訓人ID";
            TraineeIDColumn.MinimumWidth = 6;
            TraineeIDColumn.Name = "TraineeIDColumn";
            TraineeIDColumn.ReadOnly = true;
            TraineeIDColumn.Width = 200;
            // 
            // HardwareInitInfoListView
            // 
            HardwareInitInfoListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { HardwareInitInfoNameColumn, HardwareInitInfoStatusColumn });
            HardwareInitInfoListView.HideSelection = false;
            HardwareInitInfoListView.Location = new System.Drawing.Point(680, 47);
            HardwareInitInfoListView.Margin = new System.Windows.Forms.Padding(4);
            HardwareInitInfoListView.Name = "HardwareInitInfoListView";
            HardwareInitInfoListView.Size = new System.Drawing.Size(206, 499);
            HardwareInitInfoListView.TabIndex = 4;
            HardwareInitInfoListView.UseCompatibleStateImageBehavior = false;
            HardwareInitInfoListView.View = System.Windows.Forms.View.Details;
            // 
            // HardwareInitInfoNameColumn
            // 
            HardwareInitInfoNameColumn.Text = "硬體名稱";
            HardwareInitInfoNameColumn.Width = 100;
            // 
            // HardwareInitInfoStatusColumn
            // 
            HardwareInitInfoStatusColumn.Text = "硬體狀態";
            HardwareInitInfoStatusColumn.Width = 100;
            // 
            // ChooseTraineeButton
            // 
            ChooseTraineeButton.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            ChooseTraineeButton.Location = new System.Drawing.Point(935, 494);
            ChooseTraineeButton.Margin = new System.Windows.Forms.Padding(4);
            ChooseTraineeButton.Name = "ChooseTraineeButton";
            ChooseTraineeButton.Size = new System.Drawing.Size(186, 93);
            ChooseTraineeButton.TabIndex = 2;
            ChooseTraineeButton.Text = "下一步-訓練設定";
            ChooseTraineeButton.UseVisualStyleBackColor = true;
            ChooseTraineeButton.Click += ChooseTraineeButtonClick;
            // 
            // TrainingConfigurationPanel
            // 
            TrainingConfigurationPanel.Controls.Add(TestARcontentButton);
            TrainingConfigurationPanel.Controls.Add(TestRecieveRecordBtn);
            TrainingConfigurationPanel.Controls.Add(TrainingConfigurationLabel);
            TrainingConfigurationPanel.Controls.Add(TrainingArgFLPanel);
            TrainingConfigurationPanel.Controls.Add(ToTrainProcessButton);
            TrainingConfigurationPanel.Controls.Add(CurrentTraineeDataGridView);
            TrainingConfigurationPanel.Controls.Add(ReturnChooseTraineeButton);
            TrainingConfigurationPanel.Location = new System.Drawing.Point(0, 0);
            TrainingConfigurationPanel.Margin = new System.Windows.Forms.Padding(4);
            TrainingConfigurationPanel.Name = "TrainingConfigurationPanel";
            TrainingConfigurationPanel.Size = new System.Drawing.Size(1147, 638);
            TrainingConfigurationPanel.TabIndex = 5;
            TrainingConfigurationPanel.Paint += TrainingConfigurationPanel_Paint;
            // 
            // TestARcontentButton
            // 
            TestARcontentButton.BackColor = System.Drawing.Color.Honeydew;
            TestARcontentButton.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            TestARcontentButton.Location = new System.Drawing.Point(968, 518);
            TestARcontentButton.Name = "TestARcontentButton";
            TestARcontentButton.Size = new System.Drawing.Size(153, 89);
            TestARcontentButton.TabIndex = 9;
            TestARcontentButton.Text = "假裝AR content已開啟";
            TestARcontentButton.UseVisualStyleBackColor = false;
            TestARcontentButton.Click += button1_Click;
            // 
            // TestRecieveRecordBtn
            // 
            TestRecieveRecordBtn.AutoSize = true;
            TestRecieveRecordBtn.BackColor = System.Drawing.Color.LavenderBlush;
            TestRecieveRecordBtn.Location = new System.Drawing.Point(842, 578);
            TestRecieveRecordBtn.Name = "TestRecieveRecordBtn";
            TestRecieveRecordBtn.Size = new System.Drawing.Size(279, 29);
            TestRecieveRecordBtn.TabIndex = 8;
            TestRecieveRecordBtn.Text = "測試按鈕：假裝收到XR平台的人員紀錄";
            TestRecieveRecordBtn.UseVisualStyleBackColor = false;
            TestRecieveRecordBtn.Visible = false;
            TestRecieveRecordBtn.Click += TestRecieveRecordBtn_Click;
            // 
            // TrainingConfigurationLabel
            // 
            TrainingConfigurationLabel.AutoSize = true;
            TrainingConfigurationLabel.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            TrainingConfigurationLabel.Location = new System.Drawing.Point(33, 93);
            TrainingConfigurationLabel.Name = "TrainingConfigurationLabel";
            TrainingConfigurationLabel.Size = new System.Drawing.Size(79, 15);
            TrainingConfigurationLabel.TabIndex = 7;
            TrainingConfigurationLabel.Text = "訓練參數設定";
            // 
            // TrainingArgFLPanel
            // 
            TrainingArgFLPanel.Location = new System.Drawing.Point(33, 124);
            TrainingArgFLPanel.Name = "TrainingArgFLPanel";
            TrainingArgFLPanel.Size = new System.Drawing.Size(235, 370);
            TrainingArgFLPanel.TabIndex = 6;
            // 
            // ToTrainProcessButton
            // 
            ToTrainProcessButton.Font = new System.Drawing.Font("微軟正黑體", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            ToTrainProcessButton.Location = new System.Drawing.Point(33, 494);
            ToTrainProcessButton.Margin = new System.Windows.Forms.Padding(4);
            ToTrainProcessButton.Name = "ToTrainProcessButton";
            ToTrainProcessButton.Size = new System.Drawing.Size(235, 102);
            ToTrainProcessButton.TabIndex = 4;
            ToTrainProcessButton.Text = "開始訓練";
            ToTrainProcessButton.UseVisualStyleBackColor = true;
            ToTrainProcessButton.Click += ToTrainProcessButton_Click;
            // 
            // CurrentTraineeDataGridView
            // 
            CurrentTraineeDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            CurrentTraineeDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            CurrentTraineeDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { IDColumn, NameColumn, GenderColumn, BirthColumn, PerIDColumn, AccountColumn, TelephoneColumn, EmailColumn, IndustryColumn, CompanyColumn, DepartmentColumn, JobTitleColumn });
            CurrentTraineeDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            CurrentTraineeDataGridView.Location = new System.Drawing.Point(305, 93);
            CurrentTraineeDataGridView.Margin = new System.Windows.Forms.Padding(4);
            CurrentTraineeDataGridView.Name = "CurrentTraineeDataGridView";
            CurrentTraineeDataGridView.RowHeadersWidth = 51;
            CurrentTraineeDataGridView.RowTemplate.Height = 24;
            CurrentTraineeDataGridView.Size = new System.Drawing.Size(816, 401);
            CurrentTraineeDataGridView.TabIndex = 3;
            // 
            // IDColumn
            // 
            IDColumn.HeaderText = "人員ID";
            IDColumn.MinimumWidth = 6;
            IDColumn.Name = "IDColumn";
            IDColumn.Width = 68;
            // 
            // NameColumn
            // 
            NameColumn.HeaderText = "姓名";
            NameColumn.MinimumWidth = 6;
            NameColumn.Name = "NameColumn";
            NameColumn.Width = 56;
            // 
            // GenderColumn
            // 
            GenderColumn.HeaderText = "性別";
            GenderColumn.MinimumWidth = 6;
            GenderColumn.Name = "GenderColumn";
            GenderColumn.Width = 56;
            // 
            // BirthColumn
            // 
            BirthColumn.HeaderText = "出生年月日";
            BirthColumn.MinimumWidth = 6;
            BirthColumn.Name = "BirthColumn";
            BirthColumn.Width = 92;
            // 
            // PerIDColumn
            // 
            PerIDColumn.HeaderText = "身分證字號";
            PerIDColumn.MinimumWidth = 6;
            PerIDColumn.Name = "PerIDColumn";
            PerIDColumn.Width = 92;
            // 
            // AccountColumn
            // 
            AccountColumn.HeaderText = "帳號";
            AccountColumn.MinimumWidth = 6;
            AccountColumn.Name = "AccountColumn";
            AccountColumn.Width = 56;
            // 
            // TelephoneColumn
            // 
            TelephoneColumn.HeaderText = "電話";
            TelephoneColumn.MinimumWidth = 6;
            TelephoneColumn.Name = "TelephoneColumn";
            TelephoneColumn.Width = 56;
            // 
            // EmailColumn
            // 
            EmailColumn.HeaderText = "信箱";
            EmailColumn.MinimumWidth = 6;
            EmailColumn.Name = "EmailColumn";
            EmailColumn.Width = 56;
            // 
            // IndustryColumn
            // 
            IndustryColumn.HeaderText = "產業別";
            IndustryColumn.MinimumWidth = 6;
            IndustryColumn.Name = "IndustryColumn";
            IndustryColumn.Width = 68;
            // 
            // CompanyColumn
            // 
            CompanyColumn.HeaderText = "公司";
            CompanyColumn.MinimumWidth = 6;
            CompanyColumn.Name = "CompanyColumn";
            CompanyColumn.Width = 56;
            // 
            // DepartmentColumn
            // 
            DepartmentColumn.HeaderText = "部門";
            DepartmentColumn.MinimumWidth = 6;
            DepartmentColumn.Name = "DepartmentColumn";
            DepartmentColumn.Width = 56;
            // 
            // JobTitleColumn
            // 
            JobTitleColumn.HeaderText = "職稱";
            JobTitleColumn.MinimumWidth = 6;
            JobTitleColumn.Name = "JobTitleColumn";
            JobTitleColumn.Width = 56;
            // 
            // ReturnChooseTraineeButton
            // 
            ReturnChooseTraineeButton.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            ReturnChooseTraineeButton.Location = new System.Drawing.Point(33, 33);
            ReturnChooseTraineeButton.Margin = new System.Windows.Forms.Padding(4);
            ReturnChooseTraineeButton.Name = "ReturnChooseTraineeButton";
            ReturnChooseTraineeButton.Size = new System.Drawing.Size(100, 32);
            ReturnChooseTraineeButton.TabIndex = 0;
            ReturnChooseTraineeButton.Text = "返回";
            ReturnChooseTraineeButton.UseVisualStyleBackColor = true;
            ReturnChooseTraineeButton.Click += ReturnChooseTraineeButton_Click;
            // 
            // SimulationProcessPanel
            // 
            SimulationProcessPanel.Controls.Add(PauseTrainingBtn);
            SimulationProcessPanel.Controls.Add(EndTraining);
            SimulationProcessPanel.Controls.Add(HardwareInfoLabel);
            SimulationProcessPanel.Controls.Add(HardwareManipulationLabel);
            SimulationProcessPanel.Controls.Add(HardwareInfoFLPanel);
            SimulationProcessPanel.Controls.Add(HardwareManipulationFLPanel);
            SimulationProcessPanel.Controls.Add(StartTrainButton);
            SimulationProcessPanel.Controls.Add(SurveillanceBtn1);
            SimulationProcessPanel.Controls.Add(SurveillanceBtn2);
            SimulationProcessPanel.Controls.Add(SurveillanceBtn3);
            SimulationProcessPanel.Controls.Add(SurveillanceBtn4);
            SimulationProcessPanel.Controls.Add(vlcControl1);
            SimulationProcessPanel.Controls.Add(vlcControl2);
            SimulationProcessPanel.Controls.Add(vlcControl3);
            SimulationProcessPanel.Controls.Add(vlcControl4);
            SimulationProcessPanel.Location = new System.Drawing.Point(0, 0);
            SimulationProcessPanel.Name = "SimulationProcessPanel";
            SimulationProcessPanel.Size = new System.Drawing.Size(1151, 638);
            SimulationProcessPanel.TabIndex = 7;
            // 
            // PauseTrainingBtn
            // 
            PauseTrainingBtn.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            PauseTrainingBtn.Location = new System.Drawing.Point(666, 471);
            PauseTrainingBtn.Name = "PauseTrainingBtn";
            PauseTrainingBtn.Size = new System.Drawing.Size(162, 100);
            PauseTrainingBtn.TabIndex = 14;
            PauseTrainingBtn.Text = "暫停訓練";
            PauseTrainingBtn.UseVisualStyleBackColor = true;
            PauseTrainingBtn.Click += PauseTrainingBtn_Click;
            // 
            // EndTraining
            // 
            EndTraining.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            EndTraining.Location = new System.Drawing.Point(866, 471);
            EndTraining.Name = "EndTraining";
            EndTraining.Size = new System.Drawing.Size(162, 100);
            EndTraining.TabIndex = 12;
            EndTraining.Text = "結束訓練";
            EndTraining.UseVisualStyleBackColor = true;
            EndTraining.Click += EndTraining_Click;
            // 
            // HardwareInfoLabel
            // 
            HardwareInfoLabel.AutoSize = true;
            HardwareInfoLabel.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            HardwareInfoLabel.Location = new System.Drawing.Point(12, 33);
            HardwareInfoLabel.Name = "HardwareInfoLabel";
            HardwareInfoLabel.Size = new System.Drawing.Size(86, 24);
            HardwareInfoLabel.TabIndex = 10;
            HardwareInfoLabel.Text = "硬體資訊";
            // 
            // HardwareManipulationLabel
            // 
            HardwareManipulationLabel.AutoSize = true;
            HardwareManipulationLabel.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            HardwareManipulationLabel.Location = new System.Drawing.Point(230, 33);
            HardwareManipulationLabel.Name = "HardwareManipulationLabel";
            HardwareManipulationLabel.Size = new System.Drawing.Size(86, 24);
            HardwareManipulationLabel.TabIndex = 10;
            HardwareManipulationLabel.Text = "操作硬體";
            // 
            // HardwareInfoFLPanel
            // 
            HardwareInfoFLPanel.AutoScroll = true;
            HardwareInfoFLPanel.Font = new System.Drawing.Font("Microsoft JhengHei UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            HardwareInfoFLPanel.Location = new System.Drawing.Point(12, 72);
            HardwareInfoFLPanel.Name = "HardwareInfoFLPanel";
            HardwareInfoFLPanel.Size = new System.Drawing.Size(200, 500);
            HardwareInfoFLPanel.TabIndex = 9;
            // 
            // HardwareManipulationFLPanel
            // 
            HardwareManipulationFLPanel.AutoScroll = true;
            HardwareManipulationFLPanel.Font = new System.Drawing.Font("Microsoft JhengHei UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            HardwareManipulationFLPanel.Location = new System.Drawing.Point(230, 72);
            HardwareManipulationFLPanel.Name = "HardwareManipulationFLPanel";
            HardwareManipulationFLPanel.Size = new System.Drawing.Size(200, 500);
            HardwareManipulationFLPanel.TabIndex = 9;
            HardwareManipulationFLPanel.Paint += HardwareManipulationFLPanel_Paint;
            // 
            // StartTrainButton
            // 
            StartTrainButton.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            StartTrainButton.Location = new System.Drawing.Point(466, 471);
            StartTrainButton.Name = "StartTrainButton";
            StartTrainButton.Size = new System.Drawing.Size(162, 100);
            StartTrainButton.TabIndex = 7;
            StartTrainButton.Text = "開始訓練";
            StartTrainButton.UseVisualStyleBackColor = true;
            StartTrainButton.Click += StartTrainButton_Click;
            // 
            // SurveillanceBtn1
            // 
            SurveillanceBtn1.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            SurveillanceBtn1.Location = new System.Drawing.Point(1047, 79);
            SurveillanceBtn1.Name = "SurveillanceBtn1";
            SurveillanceBtn1.Size = new System.Drawing.Size(80, 50);
            SurveillanceBtn1.TabIndex = 4;
            SurveillanceBtn1.Text = "左上畫面";
            SurveillanceBtn1.UseVisualStyleBackColor = true;
            SurveillanceBtn1.Click += SurveillanceBtn1_Click;
            // 
            // SurveillanceBtn2
            // 
            SurveillanceBtn2.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            SurveillanceBtn2.Location = new System.Drawing.Point(1046, 170);
            SurveillanceBtn2.Name = "SurveillanceBtn2";
            SurveillanceBtn2.Size = new System.Drawing.Size(80, 50);
            SurveillanceBtn2.TabIndex = 16;
            SurveillanceBtn2.Text = "右上畫面";
            SurveillanceBtn2.UseVisualStyleBackColor = true;
            SurveillanceBtn2.Click += SurveillanceBtn2_Click;
            // 
            // SurveillanceBtn3
            // 
            SurveillanceBtn3.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            SurveillanceBtn3.Location = new System.Drawing.Point(1047, 278);
            SurveillanceBtn3.Name = "SurveillanceBtn3";
            SurveillanceBtn3.Size = new System.Drawing.Size(80, 50);
            SurveillanceBtn3.TabIndex = 17;
            SurveillanceBtn3.Text = "左下畫面";
            SurveillanceBtn3.UseVisualStyleBackColor = true;
            SurveillanceBtn3.Click += SurveillanceBtn3_Click;
            // 
            // SurveillanceBtn4
            // 
            SurveillanceBtn4.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            SurveillanceBtn4.Location = new System.Drawing.Point(1047, 366);
            SurveillanceBtn4.Name = "SurveillanceBtn4";
            SurveillanceBtn4.Size = new System.Drawing.Size(80, 50);
            SurveillanceBtn4.TabIndex = 18;
            SurveillanceBtn4.Text = "右下畫面";
            SurveillanceBtn4.UseVisualStyleBackColor = true;
            SurveillanceBtn4.Click += SurveillanceBtn4_Click;
            // 
            // vlcControl1
            // 
            vlcControl1.BackColor = System.Drawing.Color.Black;
            vlcControl1.Location = new System.Drawing.Point(466, 70);
            vlcControl1.Name = "vlcControl1";
            vlcControl1.Size = new System.Drawing.Size(270, 160);
            vlcControl1.Spu = -1;
            vlcControl1.TabIndex = 0;
            vlcControl1.Text = "vlcControl1";
            vlcControl1.VlcLibDirectory = null;
            vlcControl1.VlcMediaplayerOptions = null;
            vlcControl1.VlcLibDirectoryNeeded += vlcControl_VlcLibDirectoryNeeded;
            // 
            // vlcControl2
            // 
            vlcControl2.BackColor = System.Drawing.Color.Black;
            vlcControl2.Location = new System.Drawing.Point(758, 72);
            vlcControl2.Name = "vlcControl2";
            vlcControl2.Size = new System.Drawing.Size(270, 160);
            vlcControl2.Spu = -1;
            vlcControl2.TabIndex = 1;
            vlcControl2.Text = "vlcControl2";
            vlcControl2.VlcLibDirectory = null;
            vlcControl2.VlcMediaplayerOptions = null;
            vlcControl2.VlcLibDirectoryNeeded += vlcControl_VlcLibDirectoryNeeded;
            // 
            // vlcControl3
            // 
            vlcControl3.BackColor = System.Drawing.Color.Black;
            vlcControl3.Location = new System.Drawing.Point(466, 264);
            vlcControl3.Name = "vlcControl3";
            vlcControl3.Size = new System.Drawing.Size(270, 160);
            vlcControl3.Spu = -1;
            vlcControl3.TabIndex = 2;
            vlcControl3.Text = "vlcControl3";
            vlcControl3.VlcLibDirectory = null;
            vlcControl3.VlcMediaplayerOptions = null;
            vlcControl3.VlcLibDirectoryNeeded += vlcControl_VlcLibDirectoryNeeded;
            // 
            // vlcControl4
            // 
            vlcControl4.BackColor = System.Drawing.Color.Black;
            vlcControl4.Location = new System.Drawing.Point(758, 264);
            vlcControl4.Name = "vlcControl4";
            vlcControl4.Size = new System.Drawing.Size(270, 160);
            vlcControl4.Spu = -1;
            vlcControl4.TabIndex = 3;
            vlcControl4.Text = "vlcControl4";
            vlcControl4.VlcLibDirectory = null;
            vlcControl4.VlcMediaplayerOptions = null;
            vlcControl4.VlcLibDirectoryNeeded += vlcControl_VlcLibDirectoryNeeded;
            // 
            // ScoreboardDataGridView
            // 
            ScoreboardDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            ScoreboardDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ScoreboardDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { ScoreBoardUnitCodeColumn, ScoreBoardNameColumn, ScoreBoardPerIDColumn, ScoreBoardPassColumn, ScoreBoardScoreColumn, ScoreBoardStartDateTimeColumn, ScoreBoardEndDateTimeColumn, ScoreBoardTestTimeLastColumn });
            ScoreboardDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            ScoreboardDataGridView.Location = new System.Drawing.Point(88, 72);
            ScoreboardDataGridView.Name = "ScoreboardDataGridView";
            ScoreboardDataGridView.RowHeadersWidth = 51;
            ScoreboardDataGridView.RowTemplate.Height = 25;
            ScoreboardDataGridView.Size = new System.Drawing.Size(989, 222);
            ScoreboardDataGridView.TabIndex = 11;
            // 
            // ScoreBoardUnitCodeColumn
            // 
            ScoreBoardUnitCodeColumn.HeaderText = "課程單元";
            ScoreBoardUnitCodeColumn.MinimumWidth = 6;
            ScoreBoardUnitCodeColumn.Name = "ScoreBoardUnitCodeColumn";
            ScoreBoardUnitCodeColumn.Width = 80;
            // 
            // ScoreBoardNameColumn
            // 
            ScoreBoardNameColumn.HeaderText = "姓名";
            ScoreBoardNameColumn.MinimumWidth = 6;
            ScoreBoardNameColumn.Name = "ScoreBoardNameColumn";
            ScoreBoardNameColumn.Width = 56;
            // 
            // ScoreBoardPerIDColumn
            // 
            ScoreBoardPerIDColumn.HeaderText = "身分證字號";
            ScoreBoardPerIDColumn.MinimumWidth = 6;
            ScoreBoardPerIDColumn.Name = "ScoreBoardPerIDColumn";
            ScoreBoardPerIDColumn.Width = 92;
            // 
            // ScoreBoardPassColumn
            // 
            ScoreBoardPassColumn.HeaderText = "是否通過";
            ScoreBoardPassColumn.MinimumWidth = 6;
            ScoreBoardPassColumn.Name = "ScoreBoardPassColumn";
            ScoreBoardPassColumn.Width = 80;
            // 
            // ScoreBoardScoreColumn
            // 
            ScoreBoardScoreColumn.HeaderText = "分數";
            ScoreBoardScoreColumn.MinimumWidth = 6;
            ScoreBoardScoreColumn.Name = "ScoreBoardScoreColumn";
            ScoreBoardScoreColumn.Width = 56;
            // 
            // ScoreBoardStartDateTimeColumn
            // 
            ScoreBoardStartDateTimeColumn.HeaderText = "開始日期時間";
            ScoreBoardStartDateTimeColumn.MinimumWidth = 6;
            ScoreBoardStartDateTimeColumn.Name = "ScoreBoardStartDateTimeColumn";
            ScoreBoardStartDateTimeColumn.Width = 104;
            // 
            // ScoreBoardEndDateTimeColumn
            // 
            ScoreBoardEndDateTimeColumn.HeaderText = "結束日期時間";
            ScoreBoardEndDateTimeColumn.MinimumWidth = 6;
            ScoreBoardEndDateTimeColumn.Name = "ScoreBoardEndDateTimeColumn";
            ScoreBoardEndDateTimeColumn.Width = 104;
            // 
            // ScoreBoardTestTimeLastColumn
            // 
            ScoreBoardTestTimeLastColumn.HeaderText = "TestTimeLast";
            ScoreBoardTestTimeLastColumn.MinimumWidth = 6;
            ScoreBoardTestTimeLastColumn.Name = "ScoreBoardTestTimeLastColumn";
            ScoreBoardTestTimeLastColumn.Width = 105;
            // 
            // SummaryPanel
            // 
            SummaryPanel.Controls.Add(TestXRCreateScoreBtn);
            SummaryPanel.Controls.Add(TestCreateScoreBtn);
            SummaryPanel.Controls.Add(CloseProgramBtn);
            SummaryPanel.Controls.Add(Back2SimProcessBtn);
            SummaryPanel.Controls.Add(Back2TrainingConfigBtn);
            SummaryPanel.Controls.Add(Back2ChooseTraineeBtn);
            SummaryPanel.Controls.Add(ScoreUploadBtn);
            SummaryPanel.Controls.Add(ScoreboardDataGridView);
            SummaryPanel.Location = new System.Drawing.Point(0, 0);
            SummaryPanel.Name = "SummaryPanel";
            SummaryPanel.Size = new System.Drawing.Size(1160, 643);
            SummaryPanel.TabIndex = 6;
            SummaryPanel.Paint += SummaryPanel_Paint;
            // 
            // TestXRCreateScoreBtn
            // 
            TestXRCreateScoreBtn.AutoSize = true;
            TestXRCreateScoreBtn.BackColor = System.Drawing.Color.LavenderBlush;
            TestXRCreateScoreBtn.Location = new System.Drawing.Point(87, 494);
            TestXRCreateScoreBtn.Name = "TestXRCreateScoreBtn";
            TestXRCreateScoreBtn.Size = new System.Drawing.Size(264, 29);
            TestXRCreateScoreBtn.TabIndex = 17;
            TestXRCreateScoreBtn.Text = "測試按鈕：假裝XR平台創建Score物件";
            TestXRCreateScoreBtn.UseVisualStyleBackColor = false;
            TestXRCreateScoreBtn.Visible = false;
            TestXRCreateScoreBtn.Click += TestXRCreateScoreBtn_Click;
            // 
            // TestCreateScoreBtn
            // 
            TestCreateScoreBtn.AutoSize = true;
            TestCreateScoreBtn.BackColor = System.Drawing.Color.Honeydew;
            TestCreateScoreBtn.Font = new System.Drawing.Font("Microsoft JhengHei UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            TestCreateScoreBtn.Location = new System.Drawing.Point(88, 487);
            TestCreateScoreBtn.Name = "TestCreateScoreBtn";
            TestCreateScoreBtn.Size = new System.Drawing.Size(263, 36);
            TestCreateScoreBtn.TabIndex = 16;
            TestCreateScoreBtn.Text = "測試按鈕：假裝AR回傳成績";
            TestCreateScoreBtn.UseVisualStyleBackColor = false;
            TestCreateScoreBtn.Click += TestCreateScoreBtn_Click;
            // 
            // CloseProgramBtn
            // 
            CloseProgramBtn.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            CloseProgramBtn.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            CloseProgramBtn.Location = new System.Drawing.Point(946, 501);
            CloseProgramBtn.Name = "CloseProgramBtn";
            CloseProgramBtn.Size = new System.Drawing.Size(147, 95);
            CloseProgramBtn.TabIndex = 15;
            CloseProgramBtn.Text = "結束程式";
            CloseProgramBtn.UseVisualStyleBackColor = true;
            CloseProgramBtn.Click += CloseProgramBtn_Click;
            // 
            // Back2SimProcessBtn
            // 
            Back2SimProcessBtn.AutoSize = true;
            Back2SimProcessBtn.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            Back2SimProcessBtn.Location = new System.Drawing.Point(781, 501);
            Back2SimProcessBtn.Name = "Back2SimProcessBtn";
            Back2SimProcessBtn.Size = new System.Drawing.Size(147, 95);
            Back2SimProcessBtn.TabIndex = 14;
            Back2SimProcessBtn.Text = "重新訓練";
            Back2SimProcessBtn.UseVisualStyleBackColor = true;
            Back2SimProcessBtn.Click += Back2SimProcessBtn_Click;
            // 
            // Back2TrainingConfigBtn
            // 
            Back2TrainingConfigBtn.AutoSize = true;
            Back2TrainingConfigBtn.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            Back2TrainingConfigBtn.Location = new System.Drawing.Point(612, 501);
            Back2TrainingConfigBtn.Name = "Back2TrainingConfigBtn";
            Back2TrainingConfigBtn.Size = new System.Drawing.Size(147, 95);
            Back2TrainingConfigBtn.TabIndex = 14;
            Back2TrainingConfigBtn.Text = "重新選擇單元";
            Back2TrainingConfigBtn.UseVisualStyleBackColor = true;
            Back2TrainingConfigBtn.Click += Back2TrainingConfigBtn_Click;
            // 
            // Back2ChooseTraineeBtn
            // 
            Back2ChooseTraineeBtn.AutoSize = true;
            Back2ChooseTraineeBtn.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            Back2ChooseTraineeBtn.Location = new System.Drawing.Point(443, 501);
            Back2ChooseTraineeBtn.Name = "Back2ChooseTraineeBtn";
            Back2ChooseTraineeBtn.Size = new System.Drawing.Size(147, 95);
            Back2ChooseTraineeBtn.TabIndex = 13;
            Back2ChooseTraineeBtn.Text = "重新選擇人員";
            Back2ChooseTraineeBtn.UseVisualStyleBackColor = true;
            Back2ChooseTraineeBtn.Click += Back2ChooseTraineeBtn_Click;
            // 
            // ScoreUploadBtn
            // 
            ScoreUploadBtn.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            ScoreUploadBtn.Location = new System.Drawing.Point(88, 321);
            ScoreUploadBtn.Name = "ScoreUploadBtn";
            ScoreUploadBtn.Size = new System.Drawing.Size(263, 106);
            ScoreUploadBtn.TabIndex = 12;
            ScoreUploadBtn.Text = "上傳成績";
            ScoreUploadBtn.UseVisualStyleBackColor = true;
            ScoreUploadBtn.Click += ScoreUploadBtn_Click;
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1152, 639);
            Controls.Add(LoginPanel);
            Controls.Add(SimulationMenuPanel);
            Controls.Add(TrainingConfigurationPanel);
            Controls.Add(ChooseTraineePanel);
            Controls.Add(SummaryPanel);
            Controls.Add(SimulationProcessPanel);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "Form1";
            Text = "Form1";
            FormClosed += Form1_Closing;
            LoginPanel.ResumeLayout(false);
            LoginPanel.PerformLayout();
            SimulationMenuPanel.ResumeLayout(false);
            ChooseTraineePanel.ResumeLayout(false);
            ChooseTraineePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ChosenTraineeDataGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)ChooseTraineeDataGridView).EndInit();
            TrainingConfigurationPanel.ResumeLayout(false);
            TrainingConfigurationPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)CurrentTraineeDataGridView).EndInit();
            SimulationProcessPanel.ResumeLayout(false);
            SimulationProcessPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)vlcControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)vlcControl2).EndInit();
            ((System.ComponentModel.ISupportInitialize)vlcControl3).EndInit();
            ((System.ComponentModel.ISupportInitialize)vlcControl4).EndInit();
            ((System.ComponentModel.ISupportInitialize)ScoreboardDataGridView).EndInit();
            SummaryPanel.ResumeLayout(false);
            SummaryPanel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
