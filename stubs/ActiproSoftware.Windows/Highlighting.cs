// Stands in for the editor library's WPF side: highlighting styles, their registries and display item classification types.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting
{
    /// <summary>
    /// Styles keep each property in a dictionary keyed by property name, unset ones reading as the
    /// type's default, and raise PropertyChanged only when a stored value differs. The registry
    /// keeps classification types in a list and their styles by type key, and the display item
    /// provider registers its two types with blank styles the first time each is asked for.
    /// </summary>
    public enum HighlightingStyleLineStyle
    {
        Default,
        Solid,
        Dot,
        Dash,
        DashDot,
        DashDotDot,
        Double,
        Wave,
    }

    public enum HighlightingStyleLineWeight
    {
        Default,
        Thin,
        Medium,
        Thick,
    }

    public enum HighlightingStyleBorderCornerStyle
    {
        Square,
        Rounded,
    }

    /// <summary>How text of a classification type looks; each change is announced.</summary>
    public interface IHighlightingStyle : INotifyPropertyChanged
    {
        Brush Foreground { get; set; }
        Brush Background { get; set; }
        Brush BorderBrush { get; set; }
        HighlightingStyleLineStyle BorderStyle { get; set; }
        HighlightingStyleBorderCornerStyle BorderCornerStyle { get; set; }
        bool? Bold { get; set; }
        bool? Italic { get; set; }
        string FontFamilyName { get; set; }
        double FontSize { get; set; }
        Brush StrikethroughBrush { get; set; }
        HighlightingStyleLineStyle StrikethroughStyle { get; set; }
        HighlightingStyleLineWeight StrikethroughWeight { get; set; }
        Brush UnderlineBrush { get; set; }
        HighlightingStyleLineStyle UnderlineStyle { get; set; }
        HighlightingStyleLineWeight UnderlineWeight { get; set; }
        bool IsBackgroundEditable { get; set; }
        bool IsBoldEditable { get; set; }
        bool IsBorderEditable { get; set; }
        bool IsForegroundEditable { get; set; }
        bool IsItalicEditable { get; set; }
        object Tag { get; set; }
    }

    /// <summary>Maps classification types to highlighting styles.</summary>
    public interface IHighlightingStyleRegistry
    {
        IEnumerable<IClassificationType> ClassificationTypes { get; }
        /// <summary>The style of the type, or null.</summary>
        IHighlightingStyle this[IClassificationType classificationType] { get; }
        IClassificationType GetClassificationType(string key);
        void Register(IClassificationType classificationType, IHighlightingStyle style, bool overwriteExisting = true);
    }

    /// <summary>The registry shared by all editors that have none of their own.</summary>
    public class AmbientHighlightingStyleRegistry : Implementation.HighlightingStyleRegistry
    {
        public static AmbientHighlightingStyleRegistry Instance { get; } = new AmbientHighlightingStyleRegistry();
    }
}

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation
{
    public class HighlightingStyle : IHighlightingStyle
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public HighlightingStyle()
        {
            IsBackgroundEditable = IsBoldEditable = IsBorderEditable = IsForegroundEditable = IsItalicEditable = true;
        }

        public HighlightingStyle(Brush foreground) : this() => Foreground = foreground;

        public HighlightingStyle(Brush foreground, Brush background, bool? bold) : this(foreground)
        {
            Background = background;
            Bold = bold;
        }

        public HighlightingStyle(Brush foreground, Brush background, bool? bold, bool? italic, HighlightingStyleLineStyle borderStyle, Brush borderBrush = null)
            : this(foreground, background, bold)
        {
            Italic = italic;
            BorderStyle = borderStyle;
            BorderBrush = borderBrush;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Brush Foreground { get => Get<Brush>(); set => Set(value); }
        public Brush Background { get => Get<Brush>(); set => Set(value); }
        public Brush BorderBrush { get => Get<Brush>(); set => Set(value); }
        public HighlightingStyleLineStyle BorderStyle { get => Get<HighlightingStyleLineStyle>(); set => Set(value); }
        public HighlightingStyleBorderCornerStyle BorderCornerStyle { get => Get<HighlightingStyleBorderCornerStyle>(); set => Set(value); }
        public bool? Bold { get => Get<bool?>(); set => Set(value); }
        public bool? Italic { get => Get<bool?>(); set => Set(value); }
        public string FontFamilyName { get => Get<string>(); set => Set(value); }
        public double FontSize { get => Get<double>(); set => Set(value); }
        public Brush StrikethroughBrush { get => Get<Brush>(); set => Set(value); }
        public HighlightingStyleLineStyle StrikethroughStyle { get => Get<HighlightingStyleLineStyle>(); set => Set(value); }
        public HighlightingStyleLineWeight StrikethroughWeight { get => Get<HighlightingStyleLineWeight>(); set => Set(value); }
        public Brush UnderlineBrush { get => Get<Brush>(); set => Set(value); }
        public HighlightingStyleLineStyle UnderlineStyle { get => Get<HighlightingStyleLineStyle>(); set => Set(value); }
        public HighlightingStyleLineWeight UnderlineWeight { get => Get<HighlightingStyleLineWeight>(); set => Set(value); }
        public bool IsBackgroundEditable { get => Get<bool>(); set => Set(value); }
        public bool IsBoldEditable { get => Get<bool>(); set => Set(value); }
        public bool IsBorderEditable { get => Get<bool>(); set => Set(value); }
        public bool IsForegroundEditable { get => Get<bool>(); set => Set(value); }
        public bool IsItalicEditable { get => Get<bool>(); set => Set(value); }
        public object Tag { get => Get<object>(); set => Set(value); }

        private T Get<T>([CallerMemberName] string name = null) => values.TryGetValue(name, out object value) ? (T)value : default(T);

        private void Set<T>(T value, [CallerMemberName] string name = null)
        {
            if (values.TryGetValue(name, out object old) && Equals(old, value))
                return;
            values[name] = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    public class HighlightingStyleRegistry : IHighlightingStyleRegistry, IClassificationTypeRegistry
    {
        private readonly List<IClassificationType> types = new List<IClassificationType>();
        private readonly Dictionary<string, IHighlightingStyle> styles = new Dictionary<string, IHighlightingStyle>();

        public IEnumerable<IClassificationType> ClassificationTypes => types.ToArray();

        public IHighlightingStyle this[IClassificationType classificationType]
            => classificationType != null && styles.TryGetValue(classificationType.Key, out IHighlightingStyle style) ? style : null;

        IClassificationType IClassificationTypeRegistry.this[string key] => GetClassificationType(key);

        public IClassificationType GetClassificationType(string key) => types.FirstOrDefault(t => t.Key == key);

        public void Register(IClassificationType classificationType, IHighlightingStyle style, bool overwriteExisting = true)
        {
            if (classificationType == null)
                throw new ArgumentNullException(nameof(classificationType));
            var existing = GetClassificationType(classificationType.Key);
            if (existing != null && !overwriteExisting)
                return;
            if (existing != null)
                types.Remove(existing);
            types.Add(classificationType);
            styles[classificationType.Key] = style ?? new HighlightingStyle();
        }
    }

    /// <summary>Registers the classification types of the editor's own display items.</summary>
    public class DisplayItemClassificationTypeProvider
    {
        private readonly IHighlightingStyleRegistry registry;

        public DisplayItemClassificationTypeProvider(IHighlightingStyleRegistry registry)
            => this.registry = registry ?? throw new ArgumentNullException(nameof(registry));

        public IClassificationType CurrentLine => Get("CurrentLine", "Current Line");
        public IClassificationType LineNumbers => Get("LineNumbers", "Line Numbers");

        public IEnumerable<IClassificationType> RegisterAll() => new[] { CurrentLine, LineNumbers };

        private IClassificationType Get(string key, string description)
        {
            IClassificationType type = registry.GetClassificationType(key);
            if (type == null)
            {
                type = new ClassificationType(key, description);
                registry.Register(type, new HighlightingStyle(), false);
            }
            return type;
        }
    }
}
