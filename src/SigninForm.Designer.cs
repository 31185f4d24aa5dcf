namespace orange
{
    partial class SigninForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SigninForm));
            textBox1 = new TextBox();
            label1 = new Label();
            button2 = new Button();
            label3 = new Label();
            label4 = new Label();
            pictureBox1 = new PictureBox();
            label2 = new Label();
            label6 = new Label();
            linkLabel1 = new LinkLabel();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // textBox1
            // 
            textBox1.Location = new Point(38, 223);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(229, 27);
            textBox1.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(38, 199);
            label1.Name = "label1";
            label1.Size = new Size(54, 20);
            label1.TabIndex = 1;
            label1.Text = "手机号";
            // 
            // button2
            // 
            button2.Location = new Point(37, 274);
            button2.Name = "button2";
            button2.Size = new Size(229, 58);
            button2.TabIndex = 5;
            button2.Text = "登录";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(25, 400);
            label3.Name = "label3";
            label3.Size = new Size(189, 20);
            label3.TabIndex = 6;
            label3.Text = "请打开官网注册试用和购买";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(38, 348);
            label4.Name = "label4";
            label4.Size = new Size(54, 20);
            label4.TabIndex = 8;
            label4.Text = "请登录";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.orange_with_name;
            pictureBox1.Location = new Point(79, 5);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(158, 155);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 10;
            pictureBox1.TabStop = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(57, 163);
            label2.Name = "label2";
            label2.Size = new Size(202, 20);
            label2.TabIndex = 11;
            label2.Text = "制作PDF资料汇编的专门软件";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(25, 434);
            label6.Name = "label6";
            label6.Size = new Size(258, 20);
            label6.TabIndex = 12;
            label6.Text = "示例科技（https://vendor.example）";
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Location = new Point(214, 400);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new Size(39, 20);
            linkLabel1.TabIndex = 13;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "官网";
            linkLabel1.LinkClicked += linkLabel1_LinkClicked;
            // 
            // SigninForm
            // 
            AutoScaleDimensions = new SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(313, 474);
            Controls.Add(linkLabel1);
            Controls.Add(label6);
            Controls.Add(label2);
            Controls.Add(pictureBox1);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(button2);
            Controls.Add(label1);
            Controls.Add(textBox1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "SigninForm";
            Text = "请登录";
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private TextBox textBox1;
        private Label label1;
        private Button button2;
        private Label label3;
        private Label label4;
        private PictureBox pictureBox1;
        private Label label2;
        private Label label6;
        private LinkLabel linkLabel1;
    }
}
