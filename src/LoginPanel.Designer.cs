namespace OracleToMySQL
{
    partial class LoginPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginPanel));
            this.Mypanel = new System.Windows.Forms.GroupBox();
            this.Mysql_port = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtmypass = new System.Windows.Forms.TextBox();
            this.txtmyid = new System.Windows.Forms.TextBox();
            this.txtmyserver = new System.Windows.Forms.TextBox();
            this.lblmypass = new System.Windows.Forms.Label();
            this.lblmyid = new System.Windows.Forms.Label();
            this.lblmyserver = new System.Windows.Forms.Label();
            this.Contentpanel = new System.Windows.Forms.Panel();
            this.Oracle_panel = new System.Windows.Forms.GroupBox();
            this.Schema_refresh_btn = new System.Windows.Forms.Button();
            this.Oracle_Schema_cmb = new System.Windows.Forms.ComboBox();
            this.Schema_lbl = new System.Windows.Forms.Label();
            this.Oracle_Service_name = new System.Windows.Forms.TextBox();
            this.Service_name_lbl = new System.Windows.Forms.Label();
            this.Oracle_server_password_txt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Oracle_server_user_name_txt = new System.Windows.Forms.TextBox();
            this.Oracle_server_user_name_lbl = new System.Windows.Forms.Label();
            this.Oracle_server_Port_txt = new System.Windows.Forms.TextBox();
            this.Oracle_server_Port_lbl = new System.Windows.Forms.Label();
            this.Oracle_server_name_txt = new System.Windows.Forms.TextBox();
            this.Oracle_server_name_lbl = new System.Windows.Forms.Label();
            this.Contact = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnnext = new System.Windows.Forms.Button();
            this.btnexit = new System.Windows.Forms.Button();
            this.btnhelp = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.Mypanel.SuspendLayout();
            this.Contentpanel.SuspendLayout();
            this.Oracle_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // Mypanel
            // 
            this.Mypanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Mypanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.Mypanel.Controls.Add(this.Mysql_port);
            this.Mypanel.Controls.Add(this.label1);
            this.Mypanel.Controls.Add(this.txtmypass);
            this.Mypanel.Controls.Add(this.txtmyid);
            this.Mypanel.Controls.Add(this.txtmyserver);
            this.Mypanel.Controls.Add(this.lblmypass);
            this.Mypanel.Controls.Add(this.lblmyid);
            this.Mypanel.Controls.Add(this.lblmyserver);
            this.Mypanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Mypanel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Mypanel.Location = new System.Drawing.Point(501, 128);
            this.Mypanel.Name = "Mypanel";
            this.Mypanel.Size = new System.Drawing.Size(328, 322);
            this.Mypanel.TabIndex = 0;
            this.Mypanel.TabStop = false;
            this.Mypanel.Text = "MySQL";
            // 
            // Mysql_port
            // 
            this.Mysql_port.BackColor = System.Drawing.Color.White;
            this.Mysql_port.Font = new System.Drawing.Font("Arial", 9F);
            this.Mysql_port.Location = new System.Drawing.Point(140, 101);
            this.Mysql_port.Name = "Mysql_port";
            this.Mysql_port.Size = new System.Drawing.Size(168, 21);
            this.Mysql_port.TabIndex = 6;
            this.Mysql_port.Text = "3306";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.label1.Font = new System.Drawing.Font("Arial", 9F);
            this.label1.Location = new System.Drawing.Point(28, 103);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 15);
            this.label1.TabIndex = 19;
            this.label1.Text = "Port number";
            // 
            // txtmypass
            // 
            this.txtmypass.BackColor = System.Drawing.Color.White;
            this.txtmypass.Font = new System.Drawing.Font("Arial", 9F);
            this.txtmypass.Location = new System.Drawing.Point(140, 216);
            this.txtmypass.Name = "txtmypass";
            this.txtmypass.PasswordChar = '*';
            this.txtmypass.Size = new System.Drawing.Size(168, 21);
            this.txtmypass.TabIndex = 8;
            // 
            // txtmyid
            // 
            this.txtmyid.BackColor = System.Drawing.Color.White;
            this.txtmyid.Font = new System.Drawing.Font("Arial", 9F);
            this.txtmyid.Location = new System.Drawing.Point(140, 174);
            this.txtmyid.Name = "txtmyid";
            this.txtmyid.Size = new System.Drawing.Size(168, 21);
            this.txtmyid.TabIndex = 7;
            // 
            // txtmyserver
            // 
            this.txtmyserver.BackColor = System.Drawing.Color.White;
            this.txtmyserver.Font = new System.Drawing.Font("Arial", 9F);
            this.txtmyserver.Location = new System.Drawing.Point(140, 61);
            this.txtmyserver.Name = "txtmyserver";
            this.txtmyserver.Size = new System.Drawing.Size(168, 21);
            this.txtmyserver.TabIndex = 5;
            this.txtmyserver.Text = "localhost";
            // 
            // lblmypass
            // 
            this.lblmypass.AutoSize = true;
            this.lblmypass.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.lblmypass.Font = new System.Drawing.Font("Arial", 9F);
            this.lblmypass.Location = new System.Drawing.Point(28, 218);
            this.lblmypass.Name = "lblmypass";
            this.lblmypass.Size = new System.Drawing.Size(63, 15);
            this.lblmypass.TabIndex = 18;
            this.lblmypass.Text = "Password";
            // 
            // lblmyid
            // 
            this.lblmyid.AutoSize = true;
            this.lblmyid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.lblmyid.Font = new System.Drawing.Font("Arial", 9F);
            this.lblmyid.Location = new System.Drawing.Point(28, 176);
            this.lblmyid.Name = "lblmyid";
            this.lblmyid.Size = new System.Drawing.Size(75, 15);
            this.lblmyid.TabIndex = 17;
            this.lblmyid.Text = "Login Name";
            // 
            // lblmyserver
            // 
            this.lblmyserver.AutoSize = true;
            this.lblmyserver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.lblmyserver.Font = new System.Drawing.Font("Arial", 9F);
            this.lblmyserver.Location = new System.Drawing.Point(27, 61);
            this.lblmyserver.Name = "lblmyserver";
            this.lblmyserver.Size = new System.Drawing.Size(83, 15);
            this.lblmyserver.TabIndex = 16;
            this.lblmyserver.Text = "MySQL Server";
            // 
            // Contentpanel
            // 
            this.Contentpanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Contentpanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.Contentpanel.Controls.Add(this.button1);
            this.Contentpanel.Controls.Add(this.Oracle_panel);
            this.Contentpanel.Controls.Add(this.Contact);
            this.Contentpanel.Controls.Add(this.pictureBox1);
            this.Contentpanel.Controls.Add(this.Mypanel);
            this.Contentpanel.Controls.Add(this.panel1);
            this.Contentpanel.Controls.Add(this.btnnext);
            this.Contentpanel.Controls.Add(this.btnexit);
            this.Contentpanel.Controls.Add(this.btnhelp);
            this.Contentpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Contentpanel.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Contentpanel.Location = new System.Drawing.Point(0, 0);
            this.Contentpanel.Name = "Contentpanel";
            this.Contentpanel.Size = new System.Drawing.Size(854, 576);
            this.Contentpanel.TabIndex = 0;
            // 
            // Oracle_panel
            // 
            this.Oracle_panel.Controls.Add(this.Schema_refresh_btn);
            this.Oracle_panel.Controls.Add(this.Oracle_Schema_cmb);
            this.Oracle_panel.Controls.Add(this.Schema_lbl);
            this.Oracle_panel.Controls.Add(this.Oracle_Service_name);
            this.Oracle_panel.Controls.Add(this.Service_name_lbl);
            this.Oracle_panel.Controls.Add(this.Oracle_server_password_txt);
            this.Oracle_panel.Controls.Add(this.label2);
            this.Oracle_panel.Controls.Add(this.Oracle_server_user_name_txt);
            this.Oracle_panel.Controls.Add(this.Oracle_server_user_name_lbl);
            this.Oracle_panel.Controls.Add(this.Oracle_server_Port_txt);
            this.Oracle_panel.Controls.Add(this.Oracle_server_Port_lbl);
            this.Oracle_panel.Controls.Add(this.Oracle_server_name_txt);
            this.Oracle_panel.Controls.Add(this.Oracle_server_name_lbl);
            this.Oracle_panel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Oracle_panel.Location = new System.Drawing.Point(21, 128);
            this.Oracle_panel.Name = "Oracle_panel";
            this.Oracle_panel.Size = new System.Drawing.Size(346, 322);
            this.Oracle_panel.TabIndex = 17;
            this.Oracle_panel.TabStop = false;
            this.Oracle_panel.Text = "Oracle";
            // 
            // Schema_refresh_btn
            // 
            this.Schema_refresh_btn.Font = new System.Drawing.Font("Arial", 9.75F);
            this.Schema_refresh_btn.Location = new System.Drawing.Point(266, 290);
            this.Schema_refresh_btn.Name = "Schema_refresh_btn";
            this.Schema_refresh_btn.Size = new System.Drawing.Size(61, 30);
            this.Schema_refresh_btn.TabIndex = 13;
            this.Schema_refresh_btn.Text = "Refresh";
            this.Schema_refresh_btn.UseVisualStyleBackColor = true;
            this.Schema_refresh_btn.Click += new System.EventHandler(this.Schema_refresh_btn_Click);
            // 
            // Oracle_Schema_cmb
            // 
            this.Oracle_Schema_cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Oracle_Schema_cmb.Font = new System.Drawing.Font("Arial", 9.75F);
            this.Oracle_Schema_cmb.FormattingEnabled = true;
            this.Oracle_Schema_cmb.IntegralHeight = false;
            this.Oracle_Schema_cmb.Location = new System.Drawing.Point(141, 262);
            this.Oracle_Schema_cmb.Name = "Oracle_Schema_cmb";
            this.Oracle_Schema_cmb.Size = new System.Drawing.Size(186, 24);
            this.Oracle_Schema_cmb.TabIndex = 12;
            // 
            // Schema_lbl
            // 
            this.Schema_lbl.AutoSize = true;
            this.Schema_lbl.Font = new System.Drawing.Font("Arial", 9F);
            this.Schema_lbl.Location = new System.Drawing.Point(25, 263);
            this.Schema_lbl.Name = "Schema_lbl";
            this.Schema_lbl.Size = new System.Drawing.Size(53, 15);
            this.Schema_lbl.TabIndex = 11;
            this.Schema_lbl.Text = "Schema";
            // 
            // Oracle_Service_name
            // 
            this.Oracle_Service_name.Font = new System.Drawing.Font("Arial", 9F);
            this.Oracle_Service_name.Location = new System.Drawing.Point(141, 137);
            this.Oracle_Service_name.MaxLength = 65536;
            this.Oracle_Service_name.Name = "Oracle_Service_name";
            this.Oracle_Service_name.Size = new System.Drawing.Size(186, 21);
            this.Oracle_Service_name.TabIndex = 2;
            this.Oracle_Service_name.Text = "orcl";
            // 
            // Service_name_lbl
            // 
            this.Service_name_lbl.AutoSize = true;
            this.Service_name_lbl.Font = new System.Drawing.Font("Arial", 9F);
            this.Service_name_lbl.Location = new System.Drawing.Point(22, 137);
            this.Service_name_lbl.Name = "Service_name_lbl";
            this.Service_name_lbl.Size = new System.Drawing.Size(82, 15);
            this.Service_name_lbl.TabIndex = 10;
            this.Service_name_lbl.Text = "Service name";
            // 
            // Oracle_server_password_txt
            // 
            this.Oracle_server_password_txt.Font = new System.Drawing.Font("Arial", 9F);
            this.Oracle_server_password_txt.Location = new System.Drawing.Point(141, 221);
            this.Oracle_server_password_txt.MaxLength = 65536;
            this.Oracle_server_password_txt.Name = "Oracle_server_password_txt";
            this.Oracle_server_password_txt.PasswordChar = '*';
            this.Oracle_server_password_txt.Size = new System.Drawing.Size(186, 21);
            this.Oracle_server_password_txt.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F);
            this.label2.Location = new System.Drawing.Point(22, 221);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 15);
            this.label2.TabIndex = 8;
            this.label2.Text = "Password";
            // 
            // Oracle_server_user_name_txt
            // 
            this.Oracle_server_user_name_txt.Font = new System.Drawing.Font("Arial", 9F);
            this.Oracle_server_user_name_txt.Location = new System.Drawing.Point(141, 177);
            this.Oracle_server_user_name_txt.Name = "Oracle_server_user_name_txt";
            this.Oracle_server_user_name_txt.Size = new System.Drawing.Size(186, 21);
            this.Oracle_server_user_name_txt.TabIndex = 3;
            // 
            // Oracle_server_user_name_lbl
            // 
            this.Oracle_server_user_name_lbl.AutoSize = true;
            this.Oracle_server_user_name_lbl.Font = new System.Drawing.Font("Arial", 9F);
            this.Oracle_server_user_name_lbl.Location = new System.Drawing.Point(22, 179);
            this.Oracle_server_user_name_lbl.Name = "Oracle_server_user_name_lbl";
            this.Oracle_server_user_name_lbl.Size = new System.Drawing.Size(66, 15);
            this.Oracle_server_user_name_lbl.TabIndex = 6;
            this.Oracle_server_user_name_lbl.Text = "Username";
            // 
            // Oracle_server_Port_txt
            // 
            this.Oracle_server_Port_txt.Font = new System.Drawing.Font("Arial", 9F);
            this.Oracle_server_Port_txt.Location = new System.Drawing.Point(141, 100);
            this.Oracle_server_Port_txt.MaxLength = 5;
            this.Oracle_server_Port_txt.Name = "Oracle_server_Port_txt";
            this.Oracle_server_Port_txt.Size = new System.Drawing.Size(186, 21);
            this.Oracle_server_Port_txt.TabIndex = 1;
            this.Oracle_server_Port_txt.Text = "1521";
            // 
            // Oracle_server_Port_lbl
            // 
            this.Oracle_server_Port_lbl.AutoSize = true;
            this.Oracle_server_Port_lbl.Font = new System.Drawing.Font("Arial", 9F);
            this.Oracle_server_Port_lbl.Location = new System.Drawing.Point(23, 102);
            this.Oracle_server_Port_lbl.Name = "Oracle_server_Port_lbl";
            this.Oracle_server_Port_lbl.Size = new System.Drawing.Size(46, 15);
            this.Oracle_server_Port_lbl.TabIndex = 2;
            this.Oracle_server_Port_lbl.Text = "Port no";
            // 
            // Oracle_server_name_txt
            // 
            this.Oracle_server_name_txt.Font = new System.Drawing.Font("Arial", 9F);
            this.Oracle_server_name_txt.Location = new System.Drawing.Point(141, 59);
            this.Oracle_server_name_txt.Name = "Oracle_server_name_txt";
            this.Oracle_server_name_txt.Size = new System.Drawing.Size(186, 21);
            this.Oracle_server_name_txt.TabIndex = 0;
            this.Oracle_server_name_txt.Text = "localhost";
            // 
            // Oracle_server_name_lbl
            // 
            this.Oracle_server_name_lbl.AutoSize = true;
            this.Oracle_server_name_lbl.Font = new System.Drawing.Font("Arial", 9F);
            this.Oracle_server_name_lbl.Location = new System.Drawing.Point(22, 61);
            this.Oracle_server_name_lbl.Name = "Oracle_server_name_lbl";
            this.Oracle_server_name_lbl.Size = new System.Drawing.Size(77, 15);
            this.Oracle_server_name_lbl.TabIndex = 0;
            this.Oracle_server_name_lbl.Text = "Server name";
            // 
            // Contact
            // 
            this.Contact.BackColor = System.Drawing.Color.Transparent;
            this.Contact.Image = global::OracleToMySQL.Properties.Resources.contact_us;
            this.Contact.Location = new System.Drawing.Point(16, 534);
            this.Contact.Name = "Contact";
            this.Contact.Size = new System.Drawing.Size(107, 34);
            this.Contact.TabIndex = 12;
            this.Contact.Tag = "";
            this.Contact.UseVisualStyleBackColor = false;
            this.Contact.Click += new System.EventHandler(this.Contact_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::OracleToMySQL.Properties.Resources.arrow_11;
            this.pictureBox1.Location = new System.Drawing.Point(375, 183);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(122, 175);
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(854, 95);
            this.panel1.TabIndex = 8;
            // 
            // btnnext
            // 
            this.btnnext.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnnext.Image = global::OracleToMySQL.Properties.Resources.connect2;
            this.btnnext.Location = new System.Drawing.Point(749, 534);
            this.btnnext.Name = "btnnext";
            this.btnnext.Size = new System.Drawing.Size(94, 34);
            this.btnnext.TabIndex = 9;
            this.btnnext.UseVisualStyleBackColor = true;
            this.btnnext.Click += new System.EventHandler(this.btnnext_Click);
            // 
            // btnexit
            // 
            this.btnexit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnexit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnexit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnexit.Image = global::OracleToMySQL.Properties.Resources.exit_44;
            this.btnexit.Location = new System.Drawing.Point(649, 534);
            this.btnexit.Name = "btnexit";
            this.btnexit.Size = new System.Drawing.Size(94, 34);
            this.btnexit.TabIndex = 10;
            this.btnexit.UseVisualStyleBackColor = true;
            this.btnexit.Click += new System.EventHandler(this.btnexit_Click);
            // 
            // btnhelp
            // 
            this.btnhelp.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnhelp.Image = global::OracleToMySQL.Properties.Resources.help6;
            this.btnhelp.Location = new System.Drawing.Point(549, 534);
            this.btnhelp.Name = "btnhelp";
            this.btnhelp.Size = new System.Drawing.Size(94, 34);
            this.btnhelp.TabIndex = 11;
            this.btnhelp.UseVisualStyleBackColor = true;
            this.btnhelp.Click += new System.EventHandler(this.btnhelp_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(128, 534);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(107, 34);
            this.button1.TabIndex = 39;
            this.button1.Tag = "";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // LoginPanel
            // 
            this.AcceptButton = this.btnnext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(213)))), ((int)(((byte)(234)))));
            this.ClientSize = new System.Drawing.Size(854, 576);
            this.Controls.Add(this.Contentpanel);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "LoginPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ELTETIX Database Converter - Oracle to MySQL(Demo)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoginPanel_FormClosing_1);
            this.Load += new System.EventHandler(this.LoginPanel_Load);
            this.Mypanel.ResumeLayout(false);
            this.Mypanel.PerformLayout();
            this.Contentpanel.ResumeLayout(false);
            this.Oracle_panel.ResumeLayout(false);
            this.Oracle_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel Contentpanel;
        private System.Windows.Forms.GroupBox Mypanel;
        private System.Windows.Forms.TextBox txtmypass;
        private System.Windows.Forms.TextBox txtmyid;
        private System.Windows.Forms.TextBox txtmyserver;
        private System.Windows.Forms.Label lblmypass;
        private System.Windows.Forms.Label lblmyid;
        private System.Windows.Forms.Label lblmyserver;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnnext;
        private System.Windows.Forms.Button btnexit;
        private System.Windows.Forms.Button btnhelp;
        private System.Windows.Forms.TextBox Mysql_port;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button Contact;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox Oracle_panel;
        private System.Windows.Forms.TextBox Oracle_server_name_txt;
        private System.Windows.Forms.Label Oracle_server_name_lbl;
        private System.Windows.Forms.TextBox Oracle_server_Port_txt;
        private System.Windows.Forms.Label Oracle_server_Port_lbl;
        private System.Windows.Forms.TextBox Oracle_server_user_name_txt;
        private System.Windows.Forms.Label Oracle_server_user_name_lbl;
        private System.Windows.Forms.TextBox Oracle_server_password_txt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Oracle_Service_name;
        private System.Windows.Forms.Label Service_name_lbl;
        private System.Windows.Forms.Label Schema_lbl;
        private System.Windows.Forms.ComboBox Oracle_Schema_cmb;
        private System.Windows.Forms.Button Schema_refresh_btn;
        private System.Windows.Forms.Button button1;
    }
}
