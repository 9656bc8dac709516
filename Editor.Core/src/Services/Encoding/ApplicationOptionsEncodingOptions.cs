/*
 * Supplies the default text encoding taken from the application options for all documents.
 */
using Editor.ImportExport;
using DorririaExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Services.Encoding
{
    internal class ApplicationOptionsEncodingOptions : IEncodingOptions
    {
        private readonly IApplicationOptionsManager applicationOptionsManager;

        public ApplicationOptionsEncodingOptions(IApplicationOptionsManager applicationOptionsManager)
        {
            this.applicationOptionsManager = applicationOptionsManager;
        }
        
        /// <summary>
        /// The options are looked up on every read rather than cached here.
        /// </summary>
        public System.Text.Encoding Encoding => applicationOptionsManager.Find<Options.AllDocuments>().ResolveDefaultEncoding();
    }
}
