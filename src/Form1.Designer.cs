namespace orange
{
    partial class Form1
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
            listBox1 = new ListBox();
            button1 = new Button();
            button2 = new Button();
            tocConfig1 = new TocConfig();
            SuspendLayout();
            // 
            // listBox1
            // 
            listBox1.HorizontalScrollbar = true;
            listBox1.ItemHeight = 20;
            listBox1.Location = new Point(12, 12);
            listBox1.Name = "listBox1";
            listBox1.Size = new Size(651, 164);
            listBox1.TabIndex = 0;
            // 
            // button1
            // 
            button1.Location = new Point(12, 186);
            button1.Name = "button1";
            button1.Size = new Size(120, 36);
            button1.TabIndex = 1;
            button1.Text = "添加PDF";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // button2
            // 
            button2.Location = new Point(143, 186);
            button2.Name = "button2";
            button2.Size = new Size(120, 36);
            button2.TabIndex = 2;
            button2.Text = "开始";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // tocConfig1
            // 
            tocConfig1.Location = new Point(12, 232);
            tocConfig1.Name = "tocConfig1";
            tocConfig1.Size = new Size(651, 260);
            tocConfig1.TabIndex = 3;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(675, 504);
            Controls.Add(tocConfig1);
            Controls.Add(button2);
            Controls.Add(button1);
            Controls.Add(listBox1);
            Name = "Form1";
            Text = "Form1";
            FormClosed += Form1_FormClosed;
            ResumeLayout(false);
        }

        #endregion

        private ListBox listBox1;
        private Button button1;
        private Button button2;
        private TocConfig tocConfig1;
    }
}
