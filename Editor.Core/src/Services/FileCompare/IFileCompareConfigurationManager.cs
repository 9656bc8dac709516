using System;

namespace Editor.Services.FileCompare
{
    /// <summary>
    /// Holds the file compare workflow that picks two files. Every member rejects a null
    /// configuration with ArgumentNullException before touching it.
    /// </summary>
    public interface IFileCompareConfigurationManager
    {
        /// <summary>
        /// Initializes the configuration using default settings.
        /// </summary>
        /// <param name="configuration">The <see cref="FileCompareConfiguration"/> to initialize.</param>
        /// <exception cref="ArgumentNullException"><paramref name="configuration"/> is <see langword="null"/>.</exception>
        void Initialize(FileCompareConfiguration configuration);
        
        /// <summary>
        /// Performs a dialog session to have the user select the first file.
        /// </summary>
        /// <param name="configuration">The <see cref="FileCompareConfiguration"/> to initialize.</param>
        /// <exception cref="ArgumentNullException"><paramref name="configuration"/> is <see langword="null"/>.</exception>
        void SelectFirstFile(FileCompareConfiguration configuration);
        
        /// <summary>
        /// Performs a dialog session to have the user select the second file.
        /// </summary>
        /// <param name="configuration">The <see cref="FileCompareConfiguration"/> to initialize.</param>
        /// <exception cref="ArgumentNullException"><paramref name="configuration"/> is <see langword="null"/>.</exception>
        void SelectSecondFile(FileCompareConfiguration configuration);
        
        /// <summary>
        /// Validates the <paramref name="configuration"/>.
        /// </summary>
        /// <param name="configuration">The <see cref="FileCompareConfiguration"/> to validate.</param>
        /// <exception cref="ArgumentNullException"><paramref name="configuration"/> is <see langword="null"/>.</exception>
        bool Validate(FileCompareConfiguration configuration);
    }
}
