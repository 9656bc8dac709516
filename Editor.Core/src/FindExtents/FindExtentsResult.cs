/*
 * Row model for the find-extents grid. It holds the search text and the minimum and maximum values
 * found for it. Each setter raises a change notification only when the new string differs from the
 * stored one, so bound cells refresh on real changes only. DataGridFindExtentsBehavior joins
 * FindText with Minimum or Maximum to build the argument for its double-click command.
 */
using DorririaExtensions.Infrastructure;

namespace Editor.FindExtents
{
    /// <summary>
    /// Represents single grid row.
    /// </summary>
    public class FindExtentsResult : NotifyPropertyChangedBase
    {
        #region Data fields...
        private string findText;
        private string minimum;
        private string maximum;
        #endregion

        #region Properties
        /// <summary>
        /// The value used for a find operation.
        /// </summary>
        public string FindText
        {
            get
            {
                return findText;
            }
            set
            {
                // String equality is ordinal: assigning null over null raises nothing, but going
                // from null to "" counts as a change.
                if(findText != value)
                {
                    findText = value;
                    // The name passed here must match the property name exactly, or bindings to
                    // this property will not refresh.
                    RaisePropertyChanged("FindText");
                }
            }
        }

        /// <summary>
        /// The minimum extents value.
        /// </summary>
        public string Minimum
        {
            get
            {
                return minimum;
            }
            set
            {
                if(minimum != value)
                {
                    minimum = value;
                    RaisePropertyChanged("Minimum");
                }
            }
        }

        /// <summary>
        /// The maximum extents value.
        /// </summary>
        public string Maximum
        {
            get
            {
                return maximum;
            }
            set
            {
                if(maximum != value)
                {
                    maximum = value;
                    RaisePropertyChanged("Maximum");
                }
            }
        }
        #endregion
    }
}
