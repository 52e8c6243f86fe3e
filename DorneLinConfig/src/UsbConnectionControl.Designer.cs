namespace DorneLinConfig
{
    partial class UsbConnectionControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Information = new System.Windows.Forms.Label();
            this.label_COMPortStatus = new System.Windows.Forms.Label();
            this.button_ComPortOpenClose = new System.Windows.Forms.Button();
            this.comboBox_ComPortSelect = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_Information
            // 
            this.label_Information.AutoSize = true;
            this.label_Information.Location = new System.Drawing.Point(60, 149);
            this.label_Information.Margin = new System.Windows.Forms.Padding(1);
            this.label_Information.Name = "label_Information";
            this.label_Information.Size = new System.Drawing.Size(59, 13);
            this.label_Information.TabIndex = 15;
            this.label_Information.Text = "Information";
            this.label_Information.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_COMPortStatus
            // 
            this.label_COMPortStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_COMPortStatus.Location = new System.Drawing.Point(259, 109);
            this.label_COMPortStatus.Margin = new System.Windows.Forms.Padding(0);
            this.label_COMPortStatus.Name = "label_COMPortStatus";
            this.label_COMPortStatus.Size = new System.Drawing.Size(170, 25);
            this.label_COMPortStatus.TabIndex = 16;
            this.label_COMPortStatus.Text = "COM Port Status Ind";
            this.label_COMPortStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_ComPortOpenClose
            // 
            this.button_ComPortOpenClose.Location = new System.Drawing.Point(63, 108);
            this.button_ComPortOpenClose.Margin = new System.Windows.Forms.Padding(0);
            this.button_ComPortOpenClose.Name = "button_ComPortOpenClose";
            this.button_ComPortOpenClose.Size = new System.Drawing.Size(170, 27);
            this.button_ComPortOpenClose.TabIndex = 2;
            this.button_ComPortOpenClose.TabStop = false;
            this.button_ComPortOpenClose.Text = "Open COM Port";
            this.button_ComPortOpenClose.UseVisualStyleBackColor = true;
            this.button_ComPortOpenClose.Click += new System.EventHandler(this.Button_ComPortOpenClose_Click);
            // 
            // comboBox_ComPortSelect
            // 
            this.comboBox_ComPortSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ComPortSelect.FormattingEnabled = true;
            this.comboBox_ComPortSelect.Location = new System.Drawing.Point(63, 73);
            this.comboBox_ComPortSelect.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_ComPortSelect.Name = "comboBox_ComPortSelect";
            this.comboBox_ComPortSelect.Size = new System.Drawing.Size(366, 21);
            this.comboBox_ComPortSelect.TabIndex = 5;
            this.comboBox_ComPortSelect.TabStop = false;
            this.comboBox_ComPortSelect.Click += new System.EventHandler(this.ComboBox_ComPortSelect_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(60, 51);
            this.label4.Margin = new System.Windows.Forms.Padding(1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Select COM Port:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(60, 25);
            this.label2.Margin = new System.Windows.Forms.Padding(1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(319, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Ensure USB endcap fitted to DorneLin and connected via USB cable";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UsbConnectionControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_COMPortStatus);
            this.Controls.Add(this.label_Information);
            this.Controls.Add(this.comboBox_ComPortSelect);
            this.Controls.Add(this.button_ComPortOpenClose);
            this.Controls.Add(this.label4);
            this.Name = "UsbConnectionControl";
            this.Size = new System.Drawing.Size(497, 200);
            this.Load += new System.EventHandler(this.UsbConnectionControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Information;
        private System.Windows.Forms.Label label_COMPortStatus;
        private System.Windows.Forms.Button button_ComPortOpenClose;
        private System.Windows.Forms.ComboBox comboBox_ComPortSelect;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
    }
}
