using System.Text;

namespace Editor.ImportExport
{
    /// <summary>
    /// Import option: the encoding a file is decoded with when its format does not choose one.
    /// </summary>
    public interface IEncodingOptions
    {
        Encoding Encoding { get; }
    }
}
