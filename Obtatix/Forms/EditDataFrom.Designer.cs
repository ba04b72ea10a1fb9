using System;

namespace Obtatix.Forms
{
    public partial class EditDataFrom
    {

        private System.ComponentModel.IContainer components = null;

        private struct Combo_boxes
        {
            public System.Windows.Forms.ComboBox boxes;
            public System.Windows.Forms.ListViewItem.ListViewSubItem ListViewSubs;
            public System.Windows.Forms.Label Labels;
        }
        private struct Date_time
        {
            public System.Windows.Forms.DateTimePicker Datetime;
        }
        private struct Labels
        {
            public System.Windows.Forms.Label labels;
        }
        private struct Sub_Labels
        {
            public System.Windows.Forms.Label Sub_labels;
        }
        private struct Text_boxes
        {
            public System.Windows.Forms.TextBox texts;
            public System.Windows.Forms.ListViewItem.ListViewSubItem ListViewSubs;
            public int type_input;
            public System.Single max, min;
        }

        private void InitializeComponent()
        {
            this.Save_but = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Cancel_but = new System.Windows.Forms.Button();
            this.Group_Box = new System.Windows.Forms.GroupBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Save_but
            // 
            this.Save_but.Location = new System.Drawing.Point(21, 6);
            this.Save_but.Name = "Save_but";
            this.Save_but.Size = new System.Drawing.Size(143, 23);
            this.Save_but.TabIndex = 1;
            this.Save_but.Text = "Внести изменения";
            this.Save_but.UseVisualStyleBackColor = true;
            this.Save_but.Click += new System.EventHandler(this.Save_but_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Cancel_but);
            this.panel1.Controls.Add(this.Save_but);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 233);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(428, 34);
            this.panel1.TabIndex = 3;
            // 
            // Cancel_but
            // 
            this.Cancel_but.Location = new System.Drawing.Point(260, 6);
            this.Cancel_but.Name = "Cancel_but";
            this.Cancel_but.Size = new System.Drawing.Size(140, 23);
            this.Cancel_but.TabIndex = 2;
            this.Cancel_but.Text = "Отмена";
            this.Cancel_but.UseVisualStyleBackColor = true;
            this.Cancel_but.Click += new System.EventHandler(this.Cancel_but_Click);
            // 
            // Group_Box
            // 
            this.Group_Box.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Group_Box.Location = new System.Drawing.Point(0, 6);
            this.Group_Box.Name = "Group_Box";
            this.Group_Box.Size = new System.Drawing.Size(428, 227);
            this.Group_Box.TabIndex = 4;
            this.Group_Box.TabStop = false;
            this.Group_Box.Text = "groupBox1";
            // 
            // EditDataFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 267);
            this.Controls.Add(this.Group_Box);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditDataFrom";
            this.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редактировать";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditDataFrom_FormClosed);
            this.Load += new System.EventHandler(this.EDITDATAFORM_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private const Int32 count_strok = 20;
 
        private Int32 Top_labels;
        private Int32 Top_TextBox_and_ComboBox;

        public Int32 Labels_Count = 0;
        public Int32 Text_boxes_Count = 0;
        public Int32 Combo_boxes_Count = 0;
        public Int32 Datetime_Count = 0;
        public Int32 Sub_Label_Count = 0;
        
        private Text_boxes[] ST_Text_Boxes;
        private Labels[] ST_Labels;
        private Combo_boxes[] ST_Combo_Boxes;
        private Date_time[] ST_Date_time;
        private Labels[] ST_Sub_Labels;

        private EventHandler MAke_but_OK;
        
        private System.Windows.Forms.Button Save_but;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button Cancel_but;
        private System.Windows.Forms.GroupBox Group_Box;
    }
}
