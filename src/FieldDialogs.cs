/*
 * Modal dialogs for editing table columns. FieldInfo asks for a new field's title and maps a
 * chosen type label to a SQL type name for the current driver. FieldModify reuses it to retype an
 * existing column and builds the matching ALTER statement, while ReNameField asks for a new field
 * name. Callers set driver, colName, srcTableName or fldName before showing a dialog, then read
 * headText, fldDataType, alterSql or fldName after it returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace DcDBsView
{
    public class FieldInfo : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;

        /// <summary>
        /// Set from the text box on OK and left untouched on cancel.
        /// </summary>
        public string headText;

        /// <summary>
        /// The SQL type text chosen on OK. It keeps its previous value, null on a fresh dialog,
        /// when the combo text matches no case.
        /// </summary>
        public string fldDataType;

        /// <summary>
        /// Must be set before the dialog loads. It is compared case-sensitively with "ACCESS",
        /// "SQLSERVER" and "ORACLE", and any other value, null included, gets the third, shortest
        /// type list.
        /// </summary>
        public string driver;
        
        

        public FieldInfo()
        {
            this.InitializeComponent();
        }

            
        private void FieldInfo_Load(object sender, EventArgs e)
        {     
            // The ACCESS list has separate single- and double-precision entries, the SQLSERVER
            // list a single 浮点数 entry, and the third list adds 数值.
            if(driver =="ACCESS")
            {
                this.comboBox1.Items.AddRange(new object[] {
            "文本",
            "布尔",
            "整型",
            "短整型",
            "长整型",
            "单精度浮点数",
            "双精度浮点数",
            "时间/日期",
            "数字",
            "货币",
            "二进制"});
            }
            else if (driver == "SQLSERVER")
            {
                this.comboBox1.Items.AddRange(new object[] {
            "文本",
            "布尔",
            "整型",
            "短整型",
            "长整型",
            "浮点数",
            "时间/日期",
            "数字",
            "货币",
            "二进制"});
            }
            else
            {
                this.comboBox1.Items.AddRange(new object[] {
            "文本",
            "数字",
            "数值",
            "浮点数",
            "时间/日期"});
            }
            // Preselects the text type, so OK yields a type even if the user picks nothing.
            this.comboBox1.Text = "文本";
        }
      
        //确定按钮
        private void button1_Click(object sender, System.EventArgs e)
        {
            // An empty title keeps the dialog open.
            if(textBox1.Text =="")
            {
                MessageBox.Show("字段的标题不能为空！");
                return;
            }
            this.headText = textBox1.Text;
            // With driver "SQLSERVER" and label 短整型 the result is SMALLINT. For other drivers the
            // 短整型 and 长整型 cases assign nothing, and typed text matching no label also leaves
            // fldDataType unchanged.
            switch(comboBox1.Text)
            {
                case "文本":if(this.driver=="ACCESS")
                               fldDataType = "STRING";
                           else
                               fldDataType = "CHAR(20)";
                           break;
                case "布尔":fldDataType = "BIT";
                    break;
                case "整型":fldDataType = "INT";
                    break;
                case "短整型":if(this.driver=="ACCESS")
                                fldDataType = "SHORT";
                            else if(this.driver=="SQLSERVER")
                                fldDataType = "SMALLINT";
                    break;
                case "长整型":if(this.driver=="ACCESS")
                                fldDataType = "LONG";
                            else if (this.driver == "SQLSERVER")
                                fldDataType = "BIGINT";
                    break;
                // Single precision is REAL, as FLOAT is Access's double.
                case "单精度浮点数":fldDataType = "REAL";
                    break;
                case "浮点数":fldDataType = "FLOAT";
                    break;
                case "双精度浮点数":fldDataType = "DOUBLE";
                    break;
                // Only ORACLE gets DATE; a null or other driver gets DATETIME.
                case "时间/日期":if(this.driver=="ORACLE")
                                fldDataType = "DATE";
                            else
                                fldDataType = "DATETIME";
                    break;
                case "数字":fldDataType = "NUMERIC";
                    break;
                // Oracle's "数值" entry becomes NUMBER.
                case "数值":fldDataType = "NUMBER";
                    break;
                case "货币":fldDataType = "MONEY";
                    break;
                case "二进制":fldDataType = "BINARY";
                    break;
            }
            // Setting OK lets ShowDialog callers tell a confirmation from a cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        //取消按钮
        private void button2_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton makes Enter run the OK handler with its empty-title check. CancelButton and
        /// button2's DialogResult make Esc or the cancel button close with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(42, 43);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(230, 21);
            this.textBox1.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(52, 145);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "确定(&O)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(197, 145);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "取消(&C)";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "请输入新字段的标题：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "请选择新字段的数据类型：";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(42, 103);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(230, 20);
            this.comboBox1.TabIndex = 9;
            // 
            // FieldInfo
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(312, 193);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FieldInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "字段信息";
            this.Load += new System.EventHandler(this.FieldInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public class FieldModify : FieldInfo
    {
        public string srcTableName;

        public string colName;

        /// <summary>
        /// Runs after the base constructor, so the inherited controls already exist. Because the
        /// text box is read-only, OK copies the column name unchanged into headText. The added Load
        /// handler runs after the base one that fills the type list.
        /// </summary>
        public FieldModify()
        {
            this.textBox1.ReadOnly = true;
            this.label2.Text = "字段：";
            this.label1.Text = "请选择字段的新数据类型：";
            this.Text = "修改字段";
            this.Load += new System.EventHandler(this.FieldModify_Load);
        }

        private void FieldModify_Load(object sender, EventArgs e)
        {
            // colName must be set before showing the dialog; an empty or null name makes the base
            // OK handler refuse to close.
            this.textBox1.Text = colName;
        }

        /// <summary>
        /// The statement that changes colName of srcTableName to the type chosen on OK, in the
        /// driver's dialect.
        /// </summary>
        public string alterSql
        {
            get
            {
                // With srcTableName "T", colName "c" and fldDataType "INT", ORACLE gives "ALTER
                // TABLE T MODIFY c INT" and every other driver gives "ALTER TABLE T ALTER COLUMN c
                // INT".
                if (this.driver == "ORACLE")
                    return "ALTER TABLE " + srcTableName + " MODIFY " + colName + " " + fldDataType;
                return "ALTER TABLE " + srcTableName + " ALTER COLUMN " + colName + " " + fldDataType;
            }
        }
    }

    public class ReNameField : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Fills the text box on Load and receives the new name on OK. On cancel it keeps whatever
        /// the caller set.
        /// </summary>
        public string fldName;

        public ReNameField()
        {
            this.InitializeComponent();
        }

        private void ReNameField_Load(object sender, EventArgs e)
        {
            this.textBox1.Text = fldName;
        }

        //确定按钮
        private void button1_Click(object sender, System.EventArgs e)
        {
            // An empty name keeps the dialog open.
            if (textBox1.Text == "")
            {
                MessageBox.Show("字段名不能为空！");
                return;
            }
            this.fldName = textBox1.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(42, 43);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(230, 21);
            this.textBox1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(52, 85);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "确定(&O)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(197, 85);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "取消(&C)";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请输入字段的新名称：";
            // 
            // ReNameField
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(312, 133);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReNameField";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "重命名";
            this.Load += new System.EventHandler(this.ReNameField_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public class NewValue
    {
        public int NewValueIndex;
        public string newValue;
    }

}
