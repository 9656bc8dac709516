using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Editor.Models;

namespace Editor.NCConfiguration
{
    /// <summary>
    /// The content of a .ncconfig file: the NC configurations the user keeps.
    /// </summary>
    [DataContract(Namespace = "urn://Dorriria/Extensions/NCConfigurations")]
    public class NCConfigurationState : ModelBase
    {
        public NCConfigurationState()
        {
            Configurations = new ObservableCollection<NCConfiguration>();
        }

        [DataMember]
        public ObservableCollection<NCConfiguration> Configurations { get; private set; }
    }
}
