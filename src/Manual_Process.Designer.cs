namespace OracleToMySQL
{
    partial class Manual_Process
    {
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chktb = new System.Windows.Forms.CheckedListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.destdb_name = new System.Windows.Forms.TextBox();
            this.Table_Count = new System.Windows.Forms.Label();
            this.lblProg = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label4 = new System.Windows.Forms.Label();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.Contact = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnhelp = new System.Windows.Forms.Button();
            this.Back_btn = new System.Windows.Forms.Button();
            this.Btn_Exit = new System.Windows.Forms.Button();
            this.btnconvert = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(20, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(520, 440);
            this.groupBox1.Text = "Oracle tables";
            // 
            // chktb
            // 
            this.chktb.Location = new System.Drawing.Point(15, 25);
            this.chktb.Name = "chktb";
            this.chktb.Size = new System.Drawing.Size(490, 360);
            this.chktb.CheckOnClick = true;
            this.chktb.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox1.Controls.Add(this.chktb);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(15, 395);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 30);
            this.button1.Text = "Select All";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.groupBox1.Controls.Add(this.button1);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(135, 395);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(110, 30);
            this.button2.Text = "Unselect All";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.groupBox1.Controls.Add(this.button2);
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(560, 20);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(274, 90);
            this.groupBox2.Text = "MySQL database";
            // 
            // destdb_name
            // 
            this.destdb_name.Location = new System.Drawing.Point(15, 40);
            this.destdb_name.Name = "destdb_name";
            this.destdb_name.Size = new System.Drawing.Size(244, 21);
            this.destdb_name.Font = new System.Drawing.Font("Arial", 9F);
            this.destdb_name.TextChanged += new System.EventHandler(this.destdb_name_TextChanged);
            this.groupBox2.Controls.Add(this.destdb_name);
            // 
            // Table_Count
            // 
            this.Table_Count.Location = new System.Drawing.Point(560, 130);
            this.Table_Count.Name = "Table_Count";
            this.Table_Count.Size = new System.Drawing.Size(274, 20);
            this.Table_Count.Visible = false;
            // 
            // lblProg
            // 
            this.lblProg.Location = new System.Drawing.Point(560, 160);
            this.lblProg.Name = "lblProg";
            this.lblProg.Size = new System.Drawing.Size(274, 40);
            this.lblProg.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(560, 210);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(274, 20);
            this.progressBar1.Visible = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(560, 240);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(274, 20);
            this.label4.Visible = false;
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(560, 270);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(274, 20);
            this.progressBar2.Visible = false;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(560, 310);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(110, 30);
            this.button4.Text = "Skip Table";
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(680, 310);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(110, 30);
            this.button5.Text = "Stop";
            this.button5.Visible = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(560, 360);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 20);
            this.label7.Text = "false";
            this.label7.Visible = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(630, 360);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 20);
            this.label8.Text = "false";
            this.label8.Visible = false;
            // 
            // Contact
            // 
            this.Contact.Location = new System.Drawing.Point(16, 534);
            this.Contact.Name = "Contact";
            this.Contact.Size = new System.Drawing.Size(107, 34);
            this.Contact.Text = "Contact";
            this.Contact.Click += new System.EventHandler(this.Contact_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(128, 534);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(107, 34);
            this.button3.Text = "Buy Now";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnhelp
            // 
            this.btnhelp.Location = new System.Drawing.Point(449, 534);
            this.btnhelp.Name = "btnhelp";
            this.btnhelp.Size = new System.Drawing.Size(94, 34);
            this.btnhelp.Text = "Help";
            this.btnhelp.Click += new System.EventHandler(this.btnhelp_Click);
            // 
            // Back_btn
            // 
            this.Back_btn.Location = new System.Drawing.Point(549, 534);
            this.Back_btn.Name = "Back_btn";
            this.Back_btn.Size = new System.Drawing.Size(94, 34);
            this.Back_btn.Text = "Back";
            this.Back_btn.Click += new System.EventHandler(this.Back_btn_Click);
            // 
            // Btn_Exit
            // 
            this.Btn_Exit.Location = new System.Drawing.Point(649, 534);
            this.Btn_Exit.Name = "Btn_Exit";
            this.Btn_Exit.Size = new System.Drawing.Size(94, 34);
            this.Btn_Exit.Text = "Exit";
            this.Btn_Exit.Click += new System.EventHandler(this.Btn_Exit_Click);
            // 
            // btnconvert
            // 
            this.btnconvert.Location = new System.Drawing.Point(749, 534);
            this.btnconvert.Name = "btnconvert";
            this.btnconvert.Size = new System.Drawing.Size(94, 34);
            this.btnconvert.Text = "Convert";
            this.btnconvert.Click += new System.EventHandler(this.btnconvert_Click);
            // 
            // Manual_Process
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(854, 576);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.Table_Count);
            this.Controls.Add(this.lblProg);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.Contact);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.btnhelp);
            this.Controls.Add(this.Back_btn);
            this.Controls.Add(this.Btn_Exit);
            this.Controls.Add(this.btnconvert);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Manual_Process";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ELTETIX Database Converter - Oracle to MySQL(Demo)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Manual_Process_FormClosing);
            this.Load += new System.EventHandler(this.Manual_Process_Load);
            this.Shown += new System.EventHandler(this.Manual_Process_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Manual_Process_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckedListBox chktb;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox destdb_name;
        private System.Windows.Forms.Label Table_Count;
        private System.Windows.Forms.Label lblProg;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button Contact;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnhelp;
        private System.Windows.Forms.Button Back_btn;
        private System.Windows.Forms.Button Btn_Exit;
        private System.Windows.Forms.Button btnconvert;
    }
}
