/*
 * Main window, opened after a successful sign-in: the user adds source PDFs to the list, picks the
 * output format on the table-of-contents panel and starts; the path the panel wrote is shown.
 * Closing this window ends the program, since the sign-in window is only hidden.
 */
namespace orange
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            Text = "PDF资料汇编 " + Store.Version;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            using var dialog = new OpenFileDialog { Filter = "PDF文件|*.pdf", Multiselect = true };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                listBox1.Items.AddRange(dialog.FileNames);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            tocConfig1.fileList = listBox1.Items.Cast<string>().ToList();
            var result = tocConfig1.Start();
            MessageBox.Show(result == "" ? "请先添加PDF文件" : result);
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
