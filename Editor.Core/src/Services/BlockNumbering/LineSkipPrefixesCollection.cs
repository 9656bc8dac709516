/*
 * Observable list of line prefixes that block numbering skips, serialized with each entry as a
 * Prefix element. The sequence constructor lets the settings copy get its own list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Editor.Services.BlockNumbering
{
    [CollectionDataContract(Name = "LineSkipPrefixesCollection", ItemName = "Prefix", Namespace = "urn://Mastercam/Extensions/NCConfigurations")]
    public class LineSkipPrefixesCollection : ObservableCollection<string>
    {
        public LineSkipPrefixesCollection() { }
        
        public LineSkipPrefixesCollection(IEnumerable<string> collection) : base(collection) { }
    }
}
