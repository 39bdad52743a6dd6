namespace InteractU
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.btnMinimise = new MaterialSkin.Controls.MaterialFlatButton();
            this.panel = new System.Windows.Forms.Panel();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.tabTerminal = new System.Windows.Forms.TabPage();
            this.textBoxTerminal = new System.Windows.Forms.TextBox();
            this.tabHome = new System.Windows.Forms.TabPage();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.panel.SuspendLayout();
            this.tabTerminal.SuspendLayout();
            this.tabHome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMinimise
            // 
            this.btnMinimise.AutoSize = true;
            this.btnMinimise.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMinimise.Depth = 0;
            this.btnMinimise.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMinimise.Location = new System.Drawing.Point(0, 0);
            this.btnMinimise.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnMinimise.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnMinimise.Name = "btnMinimise";
            this.btnMinimise.Primary = false;
            this.btnMinimise.Size = new System.Drawing.Size(360, 36);
            this.btnMinimise.TabIndex = 7;
            this.btnMinimise.Text = "Minimize App";
            this.btnMinimise.UseVisualStyleBackColor = true;
            this.btnMinimise.Click += new System.EventHandler(this.btnMinimise_Click);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.linkLabel);
            this.panel.Controls.Add(this.btnMinimise);
            this.panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel.Location = new System.Drawing.Point(20, 406);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(360, 74);
            this.panel.TabIndex = 5;
            // 
            // linkLabel
            // 
            this.linkLabel.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.linkLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.linkLabel.Font = new System.Drawing.Font("Microsoft Tai Le", 8F);
            this.linkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabel.LinkColor = System.Drawing.Color.DeepSkyBlue;
            this.linkLabel.Location = new System.Drawing.Point(0, 42);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new System.Drawing.Size(360, 32);
            this.linkLabel.TabIndex = 6;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "Developed by Syravio";
            this.linkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // tabTerminal
            // 
            this.tabTerminal.Controls.Add(this.textBoxTerminal);
            this.tabTerminal.Location = new System.Drawing.Point(4, 22);
            this.tabTerminal.Name = "tabTerminal";
            this.tabTerminal.Size = new System.Drawing.Size(352, 311);
            this.tabTerminal.TabIndex = 1;
            this.tabTerminal.Text = "Terminal";
            this.tabTerminal.UseVisualStyleBackColor = true;
            // 
            // textBoxTerminal
            // 
            this.textBoxTerminal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxTerminal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxTerminal.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTerminal.Location = new System.Drawing.Point(0, 0);
            this.textBoxTerminal.Margin = new System.Windows.Forms.Padding(5, 5, 0, 3);
            this.textBoxTerminal.MaxLength = 999999999;
            this.textBoxTerminal.Multiline = true;
            this.textBoxTerminal.Name = "textBoxTerminal";
            this.textBoxTerminal.ReadOnly = true;
            this.textBoxTerminal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxTerminal.Size = new System.Drawing.Size(352, 311);
            this.textBoxTerminal.TabIndex = 0;
            // 
            // tabHome
            // 
            this.tabHome.Controls.Add(this.lblStatus);
            this.tabHome.Controls.Add(this.pictureBox);
            this.tabHome.Location = new System.Drawing.Point(4, 22);
            this.tabHome.Name = "tabHome";
            this.tabHome.Padding = new System.Windows.Forms.Padding(3);
            this.tabHome.Size = new System.Drawing.Size(352, 311);
            this.tabHome.TabIndex = 0;
            this.tabHome.Text = "Home";
            this.tabHome.UseVisualStyleBackColor = true;
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Tai Le", 18F);
            this.lblStatus.Location = new System.Drawing.Point(0, 211);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(352, 40);
            this.lblStatus.TabIndex = 11;
            this.lblStatus.Text = "Hardware not connected!";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox
            // 
            this.pictureBox.Image = global::InteractU.Properties.Resources.touch_bw;
            this.pictureBox.Location = new System.Drawing.Point(113, 59);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(116, 116);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox.TabIndex = 10;
            this.pictureBox.TabStop = false;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabHome);
            this.tabControl.Controls.Add(this.tabTerminal);
            this.tabControl.Location = new System.Drawing.Point(20, 63);
            this.tabControl.Name = "tabControl";
            this.tabControl.Padding = new System.Drawing.Point(0, 0);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(360, 337);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.TabIndex = 4;
            // 
            // serialPort
            // 
            this.serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort_DataReceived);
            this.serialPort.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(this.SerialPort_ErrorReceived);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 500);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.tabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Resizable = false;
            this.Text = "InteractU";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.tabTerminal.ResumeLayout(false);
            this.tabTerminal.PerformLayout();
            this.tabHome.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabPage tabTerminal;
        private System.Windows.Forms.TabPage tabHome;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.LinkLabel linkLabel;
        private System.Windows.Forms.Panel panel;
        private MaterialSkin.Controls.MaterialFlatButton btnMinimise;
        private System.Windows.Forms.TextBox textBoxTerminal;
    }
}
