namespace OracleToMySQL
{
    partial class Conversion_Rule
    {
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbDefinitionAndData = new System.Windows.Forms.RadioButton();
            this.rbDefinitionOnly = new System.Windows.Forms.RadioButton();
            this.rbSkipIndex = new System.Windows.Forms.RadioButton();
            this.btnnext = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbDefinitionAndData);
            this.groupBox1.Controls.Add(this.rbDefinitionOnly);
            this.groupBox1.Controls.Add(this.rbSkipIndex);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.groupBox1.Location = new System.Drawing.Point(20, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(460, 140);
            this.groupBox1.Text = "Conversion rule";
            // 
            // rbDefinitionAndData
            // 
            this.rbDefinitionAndData.Checked = true;
            this.rbDefinitionAndData.Font = new System.Drawing.Font("Arial", 9F);
            this.rbDefinitionAndData.Location = new System.Drawing.Point(20, 30);
            this.rbDefinitionAndData.Name = "rbDefinitionAndData";
            this.rbDefinitionAndData.Size = new System.Drawing.Size(420, 24);
            this.rbDefinitionAndData.Text = "Convert table definitions and data";
            // 
            // rbDefinitionOnly
            // 
            this.rbDefinitionOnly.Font = new System.Drawing.Font("Arial", 9F);
            this.rbDefinitionOnly.Location = new System.Drawing.Point(20, 62);
            this.rbDefinitionOnly.Name = "rbDefinitionOnly";
            this.rbDefinitionOnly.Size = new System.Drawing.Size(420, 24);
            this.rbDefinitionOnly.Text = "Convert table definitions only";
            // 
            // rbSkipIndex
            // 
            this.rbSkipIndex.Font = new System.Drawing.Font("Arial", 9F);
            this.rbSkipIndex.Location = new System.Drawing.Point(20, 94);
            this.rbSkipIndex.Name = "rbSkipIndex";
            this.rbSkipIndex.Size = new System.Drawing.Size(420, 24);
            this.rbSkipIndex.Text = "Convert table definitions and data, without indexes and keys";
            // 
            // btnnext
            // 
            this.btnnext.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnnext.Location = new System.Drawing.Point(386, 176);
            this.btnnext.Name = "btnnext";
            this.btnnext.Size = new System.Drawing.Size(94, 34);
            this.btnnext.Text = "Next";
            this.btnnext.Click += new System.EventHandler(this.btnnext_Click);
            // 
            // Conversion_Rule
            // 
            this.AcceptButton = this.btnnext;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(500, 224);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnnext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Conversion_Rule";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ELTETIX Database Converter - Oracle to MySQL(Demo)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Conversion_Rule_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbDefinitionAndData;
        private System.Windows.Forms.RadioButton rbDefinitionOnly;
        private System.Windows.Forms.RadioButton rbSkipIndex;
        private System.Windows.Forms.Button btnnext;
    }
}
