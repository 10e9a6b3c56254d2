using System.Drawing;
using System.Windows.Forms;

namespace SplashScreen {
    partial class Splash : Form {
        private System.ComponentModel.IContainer components = null;
        private Label lblStatus;
        private Timer UpdateTimer;
        private Label lblRev;
        private Label lblOEM;
        private Label lblName;
        private Label lblModel;
        private ProgressBar pbLoading;
        private Label lblUrl;
        private DevComponents.DotNetBar.Controls.ReflectionLabel lblSoft;
        private Label lblModelList;
        private PictureBox picLogo;
        private Label lblFW;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            lblStatus = new Label();
            UpdateTimer = new Timer(components);
            lblRev = new Label();
            lblOEM = new Label();
            lblName = new Label();
            lblModel = new Label();
            pbLoading = new ProgressBar();
            lblUrl = new Label();
            lblSoft = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            lblModelList = new Label();
            lblFW = new Label();
            picLogo = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)picLogo).BeginInit();
            SuspendLayout();
            // 
            // lblStatus
            // 
            lblStatus.BackColor = Color.Transparent;
            lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblStatus.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
            lblStatus.Location = new System.Drawing.Point(40, 442);
            lblStatus.Margin = new Padding(6, 0, 6, 0);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(646, 38);
            lblStatus.TabIndex = 0;
            lblStatus.Text = "Starting...";
            lblStatus.DoubleClick += SplashScreen_DoubleClick;
            // 
            // UpdateTimer
            // 
            UpdateTimer.Tick += UpdateTimer_Tick;
            // 
            // lblRev
            // 
            lblRev.AutoSize = true;
            lblRev.BackColor = Color.Transparent;
            lblRev.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblRev.ForeColor = Color.White;
            lblRev.Location = new System.Drawing.Point(40, 354);
            lblRev.Margin = new Padding(6, 0, 6, 0);
            lblRev.Name = "lblRev";
            lblRev.Size = new System.Drawing.Size(123, 33);
            lblRev.TabIndex = 16;
            lblRev.Text = "Ver 1.00";
            // 
            // lblOEM
            // 
            lblOEM.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            lblOEM.Dock = DockStyle.Bottom;
            lblOEM.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            lblOEM.ForeColor = Color.Transparent;
            lblOEM.Location = new System.Drawing.Point(0, 488);
            lblOEM.Margin = new Padding(6, 0, 6, 0);
            lblOEM.Name = "lblOEM";
            lblOEM.Size = new System.Drawing.Size(760, 60);
            lblOEM.TabIndex = 15;
            lblOEM.Text = "(C)2016 Galvafen Instruments Ltd.";
            lblOEM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblOEM.Visible = false;
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblName.ForeColor = Color.White;
            lblName.Location = new System.Drawing.Point(316, 220);
            lblName.Margin = new Padding(6, 0, 6, 0);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(191, 32);
            lblName.TabIndex = 11;
            lblName.Text = "www.melrorio.example";
            lblName.Visible = false;
            // 
            // lblModel
            // 
            lblModel.AutoSize = true;
            lblModel.Font = new System.Drawing.Font("Barlow", 22.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblModel.ForeColor = Color.White;
            lblModel.Location = new System.Drawing.Point(24, 192);
            lblModel.Margin = new Padding(6, 0, 6, 0);
            lblModel.Name = "lblModel";
            lblModel.Size = new System.Drawing.Size(236, 74);
            lblModel.TabIndex = 10;
            lblModel.Text = "AT4508";
            lblModel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbLoading
            // 
            pbLoading.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            pbLoading.Dock = DockStyle.Top;
            pbLoading.Location = new System.Drawing.Point(0, 0);
            pbLoading.Margin = new Padding(6, 6, 6, 6);
            pbLoading.Name = "pbLoading";
            pbLoading.Size = new System.Drawing.Size(760, 8);
            pbLoading.Style = ProgressBarStyle.Continuous;
            pbLoading.TabIndex = 18;
            // 
            // lblUrl
            // 
            lblUrl.AutoSize = true;
            lblUrl.BackColor = Color.Transparent;
            lblUrl.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblUrl.ForeColor = Color.White;
            lblUrl.Location = new System.Drawing.Point(40, 400);
            lblUrl.Margin = new Padding(6, 0, 6, 0);
            lblUrl.Name = "lblUrl";
            lblUrl.Size = new System.Drawing.Size(179, 29);
            lblUrl.TabIndex = 20;
            lblUrl.Text = "www.galvafen.example";
            lblUrl.Visible = false;
            // 
            // lblSoft
            // 
            lblSoft.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblSoft.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            lblSoft.ForeColor = Color.DeepSkyBlue;
            lblSoft.Location = new System.Drawing.Point(37, 258);
            lblSoft.Margin = new Padding(6);
            lblSoft.Name = "lblSoft";
            lblSoft.Size = new System.Drawing.Size(596, 92);
            lblSoft.TabIndex = 21;
            lblSoft.Text = "HANDHELD LCR METER";
            lblSoft.Click += lblSoft_Click;
            // 
            // lblModelList
            // 
            lblModelList.AutoSize = true;
            lblModelList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblModelList.ForeColor = Color.White;
            lblModelList.Location = new System.Drawing.Point(316, 12);
            lblModelList.Margin = new Padding(6, 0, 6, 0);
            lblModelList.Name = "lblModelList";
            lblModelList.Size = new System.Drawing.Size(0, 29);
            lblModelList.TabIndex = 23;
            // 
            // lblFW
            // 
            lblFW.AutoSize = true;
            lblFW.BackColor = Color.Black;
            lblFW.Font = new System.Drawing.Font("Arial Narrow", 10.5F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            lblFW.ForeColor = Color.White;
            lblFW.Location = new System.Drawing.Point(236, 36);
            lblFW.Margin = new Padding(6, 0, 6, 0);
            lblFW.Name = "lblFW";
            lblFW.Size = new System.Drawing.Size(51, 33);
            lblFW.TabIndex = 19;
            lblFW.Text = "FW";
            lblFW.Click += lblFW_Click;
            // 
            // picLogo
            // 
            picLogo.Image = Properties.Resources.on1;
            picLogo.InitialImage = Properties.Resources.on1;
            picLogo.Location = new System.Drawing.Point(48, 36);
            picLogo.Margin = new Padding(14, 14, 14, 14);
            picLogo.Name = "picLogo";
            picLogo.Size = new System.Drawing.Size(168, 144);
            picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            picLogo.TabIndex = 24;
            picLogo.TabStop = false;
            picLogo.Visible = false;
            picLogo.WaitOnLoad = true;
            // 
            // Splash
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            ClientSize = new System.Drawing.Size(760, 548);
            ControlBox = false;
            Controls.Add(picLogo);
            Controls.Add(lblModelList);
            Controls.Add(lblSoft);
            Controls.Add(lblUrl);
            Controls.Add(lblFW);
            Controls.Add(pbLoading);
            Controls.Add(lblRev);
            Controls.Add(lblOEM);
            Controls.Add(lblName);
            Controls.Add(lblModel);
            Controls.Add(lblStatus);
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(6, 6, 6, 6);
            Name = "Splash";
            ShowInTaskbar = false;
            Text = "SplashScreen";
            Load += Splash_Load;
            DoubleClick += SplashScreen_DoubleClick;
            ((System.ComponentModel.ISupportInitialize)picLogo).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
