using System;

namespace Editor.Services.Encoding
{
    /// <summary>
    /// Shows the user a modal dialog for picking a text encoding.
    /// </summary>
    public interface IEncodingSelector
    {
        /// <summary>
        /// Performs a modal session, allowing the user to select an encoding.
        /// </summary>
        /// <param name="options">The <see cref="EncodingSelectorOptions"/>, which specifies the prompt, help topic, and default selected value.</param>
        /// <exception cref="ArgumentNullException"><paramref name="options"/> is <see langword="null"/>.</exception>
        System.Text.Encoding? SelectEncoding(EncodingSelectorOptions options);
    }
}
