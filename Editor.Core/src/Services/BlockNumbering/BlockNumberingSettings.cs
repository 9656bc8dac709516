/*
 * Holds the block-numbering options of an NC configuration, serialized by data contract and
 * raising a property-change notification only when a value actually differs. Defaults come from
 * one initializer that runs from the parameterless constructor and again before deserialization,
 * so members absent from stored data keep their defaults. The copy constructor copies each value
 * and gives the copy its own skip-prefix list.
 */
using System;
using System.Runtime.Serialization;
using Editor.Models;

namespace Editor.Services.BlockNumbering
{
    [DataContract(Namespace = "urn://Mastercam/Extensions/NCConfigurations")]
    public class BlockNumberingSettings : ModelBase
    {
        private int startNumber;
        private int maximumNumber;
        /// <summary>
        /// A fractional increment makes the manager print numbers with one decimal place.
        /// </summary>
        private double increment;
        private string prefix;
        private bool numberEmptyLines;
        private bool numberCommentedLined;
        private LineSkipPrefixesCollection lineSkipPrefixes;
        
        public BlockNumberingSettings()
        {
            Initialize();
        }

        public BlockNumberingSettings(BlockNumberingSettings settings)
        {
            if (settings is null) throw new ArgumentNullException("settings");
            
            this.startNumber = settings.startNumber;
            this.maximumNumber = settings.maximumNumber;
            this.increment = settings.increment;
            this.prefix = settings.prefix;
            this.numberEmptyLines = settings.numberEmptyLines;
            this.numberCommentedLined = settings.numberCommentedLined;
            // A new collection, so adding or removing skip prefixes on the copy leaves the
            // original's list unchanged.
            this.lineSkipPrefixes = new LineSkipPrefixesCollection(settings.lineSkipPrefixes);
        }

        [DataMember]
        public int StartNumber
        {
            get => this.startNumber;
            set
            {
                if (this.startNumber != value) {
                    this.startNumber = value;
                    RaisePropertyChanged(nameof(StartNumber));
                }
            }
        }

        /// <summary>
        /// Once the running number passes this value, numbering restarts at StartNumber.
        /// </summary>
        [DataMember]
        public int MaximumNumber
        {
            get => this.maximumNumber;
            set
            {
                if (this.maximumNumber != value) {
                    this.maximumNumber = value;
                    RaisePropertyChanged(nameof(MaximumNumber));
                }
            }
        }

        [DataMember]
        public double Increment
        {
            get => this.increment;
            set
            {
                if (this.increment != value) {
                    this.increment = value;
                    RaisePropertyChanged(nameof(Increment));
                }
            }
        }

        [DataMember]
        public string Prefix
        {
            get => this.prefix;
            set
            {
                if (this.prefix != value) {
                    this.prefix = value;
                    RaisePropertyChanged(nameof(Prefix));
                }
            }
        }

        [DataMember]
        public bool NumberEmptyLines
        {
            get => this.numberEmptyLines;
            set
            {
                if (this.numberEmptyLines != value) {
                    this.numberEmptyLines = value;
                    RaisePropertyChanged(nameof(NumberEmptyLines));
                }
            }
        }

        [DataMember]
        public bool NumberCommentedLines
        {
            get => this.numberCommentedLined;
            set
            {
                if (this.numberCommentedLined != value) {
                    this.numberCommentedLined = value;
                    RaisePropertyChanged(nameof(NumberCommentedLines));
                }
            }
        }

        [DataMember]
        public LineSkipPrefixesCollection LineSkipPrefixes 
        {
            get => this.lineSkipPrefixes;
            // The private setter lets initialization and the serializer replace the list, and it
            // raises no change notification.
            private set => this.lineSkipPrefixes = value;
        }
        
        /// <summary>
        /// The data contract serializer does not run constructors, so this supplies defaults and a
        /// non-null skip list before stored values are read in.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext streamingContext)
        {
            Initialize();
        }

        private void Initialize()
        {
            // With these defaults the first numbered line reads N5, then N10, wrapping back to N5
            // after N9995.
            this.startNumber = 5;
            this.maximumNumber = 9999;
            this.increment = 5;
            this.prefix = "N";
            this.numberEmptyLines = false;
            this.numberCommentedLined = false;
            this.LineSkipPrefixes = new LineSkipPrefixesCollection();
        }
    }
}
