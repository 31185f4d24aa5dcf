/*
 * Output file formats that the table of contents can be written in.
 */
namespace orange;

public enum TocFormat
{
    Docx,
    Xlsx,
    Txt,
}
