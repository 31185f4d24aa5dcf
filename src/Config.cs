/*
 * Base of the option panels shown in the main window: the window fills fileList with the chosen
 * source PDFs, then calls Start, which returns the path of the last file written.
 */
namespace orange
{
    public class Config : UserControl
    {
        public List<string> fileList = [];

        public virtual string Start()
        {
            return "";
        }
    }
}
