using System;

namespace MeldeRix
{
    /// <summary>
    /// Hands out the current simulation settings.
    /// </summary>
    public partial class SimulationSettingsProvider
    {
        public SimulationSettingsProvider(SimulationSettings settings)
        {
            Instance = settings;
        }

        public SimulationSettings Instance { get; set; }
    }

    /// <summary>
    /// A field that change tracking neither compares nor restores.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ObjectChangeTrackerIgnoreAttribute : Attribute
    {
    }

    /// <summary>
    /// A field or type that change tracking compares and copies as one value (by serialisation)
    /// instead of walking into its fields.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Class | AttributeTargets.Struct)]
    public class STopReflectionAndCloneUsingSerializazionAttribute : Attribute
    {
    }
}

namespace MeldeRix
{
    /// <summary>
    /// A vertical background gradient from the top colour to the bottom colour.
    /// </summary>
    [Serializable]
    public class ColorGradient
    {
        public DrawingColorWrapper Top;
        public DrawingColorWrapper Bottom;
    }
}
