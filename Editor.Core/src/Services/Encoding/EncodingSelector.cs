/*
 * Runs a modal dialog that lets the user pick a text encoding from every encoding the runtime
 * reports. A view model is filled from the caller's options and a freshly built, name-sorted list,
 * then shown through the modal runner. Its selection is read back only if the dialog was accepted.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Editor.Resources.Strings;
using Editor.ViewModels.Encoding;
using Editor.Views.Encoding;
using DorririaExtensions.Infrastructure.PropertyGrid.TypeConverters;
using DorririaExtensions.Infrastructure.Services;
using DorririaExtensions.Infrastructure.Services.Help;

namespace Editor.Services.Encoding
{
    internal class EncodingSelector : IEncodingSelector
    {
        private readonly IModalWindowRunner modalWindowRunner;
        private readonly IHelpBrowser helpBrowser;
        
        public EncodingSelector(IModalWindowRunner modalWindowRunner, IHelpBrowser helpBrowser)
        {
            this.modalWindowRunner = modalWindowRunner;
            this.helpBrowser = helpBrowser;
        }

        /// <summary>
        /// Each entry pairs an encoding with a label formatted from the resource template, using
        /// its display name and web name. The list is rebuilt on every call.
        /// </summary>
        private static IEnumerable<ValueDescriptor<System.Text.Encoding>> BuildEncodingSelectionList()
        {
            var encodingSelectionList = new List<ValueDescriptor<System.Text.Encoding>>();
          
            var encodings = System.Text.Encoding
              .GetEncodings()
              .Select(info => info.GetEncoding())
              .OrderBy(encoding => encoding.EncodingName);
          
            foreach (var encoding in encodings) {
                var formattedName = String.Format(CultureInfo.CurrentCulture, EncodingStrings.EncodingNameListItem, encoding.EncodingName, encoding.WebName);
                encodingSelectionList.Add(new ValueDescriptor<System.Text.Encoding>(formattedName, encoding));
            }
          
            return encodingSelectionList;
        }
        
        public System.Text.Encoding SelectEncoding(EncodingSelectorOptions options)
        {
            if (options is null) throw new ArgumentNullException("options");
            
            // The caller's default encoding is preselected, and the help browser lets the dialog
            // open the given help topic.
            var vm = new EncodingSelectorViewModel(helpBrowser)
            {
                Prompt = options.Prompt,
                HelpTopicId = options.HelpTopicId,
                SelectedEncoding = options.DefaultEncoding,
                
                AvailableEncodings = BuildEncodingSelectionList()
            };

            // A dialog that is not accepted yields null, which callers treat as a cancel.
            if (!modalWindowRunner.Show<EncodingSelectorView>(vm)) {
                return null;
            }
            
            return vm.SelectedEncoding;
        }
    }
}
