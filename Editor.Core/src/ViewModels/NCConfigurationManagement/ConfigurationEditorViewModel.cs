using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using ActiproSoftware.Text;
using DorririaExtensions.Infrastructure;
using DorririaExtensions.Infrastructure.Commands;
using DorririaExtensions.Infrastructure.Services;
using Editor.NCConfiguration;
using NcConfig = Editor.NCConfiguration.NCConfiguration;

namespace Editor.ViewModels.NCConfigurationManagement
{
    /// <summary>
    /// The NC configuration editor over an NCConfigurationState: the list of configurations, the
    /// one being edited, and new, copy, rename and delete. Names are unique, compared without case.
    /// The dialog edits copies of the configurations; Apply hands them to the state on OK.
    /// </summary>
    public class ConfigurationEditorViewModel : NotifyPropertyChangedBase
    {
        private readonly IModalWindowRunner modalWindowRunner;
        private NcConfig selectedConfiguration;

        public ConfigurationEditorViewModel(NCConfigurationState state, IModalWindowRunner modalWindowRunner)
        {
            State = state ?? throw new ArgumentNullException(nameof(state));
            this.modalWindowRunner = modalWindowRunner;
            Configurations = new ObservableCollection<NcConfig>(state.Configurations.Select(c => new NcConfig(c)));
            this.selectedConfiguration = Configurations.FirstOrDefault();
            NewCommand = new DelegateCommand(() => PromptName(string.Empty, name => New(name)));
            CopyCommand = new DelegateCommand(() => PromptName(SelectedConfiguration.Name, name => Copy(name)), () => SelectedConfiguration != null);
            RenameCommand = new DelegateCommand(() => PromptName(SelectedConfiguration.Name, name => Rename(name)), () => SelectedConfiguration != null);
            DeleteCommand = new DelegateCommand(Delete, () => SelectedConfiguration != null);
        }

        public NCConfigurationState State { get; }

        public ObservableCollection<NcConfig> Configurations { get; }

        public NcConfig SelectedConfiguration
        {
            get => this.selectedConfiguration;
            set { this.selectedConfiguration = value; RaisePropertyChanged(); RaisePropertyChanged(nameof(LineSkipPrefixes)); }
        }

        /// <summary>
        /// The selected configuration's line-skip prefixes as the dialog's box shows them, separated
        /// by ';'; setting it replaces the prefixes in the configuration's collection.
        /// </summary>
        public string LineSkipPrefixes
        {
            get => SelectedConfiguration == null ? null : string.Join(";", SelectedConfiguration.BlockNumbering.LineSkipPrefixes);
            set
            {
                var prefixes = SelectedConfiguration.BlockNumbering.LineSkipPrefixes;
                prefixes.Clear();
                foreach (var prefix in (value ?? string.Empty).Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                {
                    prefixes.Add(prefix);
                }
            }
        }

        public ICommand NewCommand { get; }
        public ICommand CopyCommand { get; }
        public ICommand RenameCommand { get; }
        public ICommand DeleteCommand { get; }

        /// <summary>Adds a configuration with the defaults; false when the name is empty or taken.</summary>
        public bool New(string name) => Add(new NcConfig(), name);

        /// <summary>Adds a copy of the selected configuration; false when the name is empty or taken.</summary>
        public bool Copy(string name) => SelectedConfiguration != null && Add(new NcConfig(SelectedConfiguration), name);

        /// <summary>Renames the selected configuration; false when the name is empty or another's.</summary>
        public bool Rename(string name)
        {
            if (SelectedConfiguration == null || !IsFree(name, SelectedConfiguration))
            {
                return false;
            }

            SelectedConfiguration.Name = name.Trim();
            return true;
        }

        /// <summary>Removes the selected configuration and selects its neighbour.</summary>
        public void Delete()
        {
            var index = Configurations.IndexOf(SelectedConfiguration);
            if (index < 0)
            {
                return;
            }

            Configurations.RemoveAt(index);
            SelectedConfiguration = Configurations.Count == 0 ? null : Configurations[Math.Min(index, Configurations.Count - 1)];
        }

        /// <summary>Replaces the state's configurations with the edited ones.</summary>
        public void Apply()
        {
            State.Configurations.Clear();
            State.Configurations.AddRange(Configurations);
        }

        private bool Add(NcConfig configuration, string name)
        {
            if (!IsFree(name, null))
            {
                return false;
            }

            configuration.Name = name.Trim();
            Configurations.Add(configuration);
            SelectedConfiguration = configuration;
            return true;
        }

        private bool IsFree(string name, NcConfig except) =>
            !string.IsNullOrWhiteSpace(name)
            && !Configurations.Any(c => c != except && string.Equals(c.Name, name.Trim(), StringComparison.OrdinalIgnoreCase));

        private void PromptName(string name, Func<string, bool> apply)
        {
            var prompt = new NamePromptViewModel { Name = name };
            if (this.modalWindowRunner.Show<Editor.Views.NCConfigurationManagement.ConfigurationEditor.NamePromptView>(prompt))
            {
                apply(prompt.Name);
            }
        }
    }

    /// <summary>The name asked for a new, copied or renamed configuration.</summary>
    public class NamePromptViewModel : NotifyPropertyChangedBase
    {
        private string name;

        public string Name
        {
            get => this.name;
            set { this.name = value; RaisePropertyChanged(); }
        }
    }
}
