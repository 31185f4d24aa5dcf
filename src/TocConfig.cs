/*
 * Configuration panel for table-of-contents generation: the combo box picks the output format, and
 * Start writes one contents file for each file in fileList.
 */
namespace orange
{
    public partial class TocConfig : Config
    {
        private TocFormat tocFormat;

        public TocConfig()
        {
            InitializeComponent();
            // Setting index 0 raises SelectedIndexChanged, so tocFormat starts as Docx and matches
            // the visible choice.
            comboBox1.SelectedIndex = 0;
        }

        public override string Start()
        {
            var result = "";
            foreach (var srcFile in fileList)
            {
                // Each source file gets its own output file. Only the last path is returned, and
                // the empty initial value when the list is empty.
                result = Toc.Generate(srcFile, tocFormat);
            }
            return result;

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var index = ((ComboBox)sender).SelectedIndex;
            tocFormat = index switch
            {
                0 => TocFormat.Docx,
                1 => TocFormat.Xlsx,
                2 => TocFormat.Txt,
                _ => TocFormat.Docx,
            };
        }
    }
}
