using System;
using System.Globalization;
using System.Windows.Data;

namespace Editor.Views.GoToNavigation {
	class LineAndColumnMultiConverter : IMultiValueConverter {

		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {

			// Each value must be an int? or null. Any other boxed type throws here.
			int? line = (int?)values[0];
			int? column = (int?)values[1];

			if (line.HasValue == false) {
				// An empty string will not trigger validation rules, 
				// but null value will
				return string.Empty;
			}

			// For display string, are always display format of:
			// line
			// line,column

			var display = line.Value.ToString(culture);
			if (column.HasValue) {
				display = display + "," + column.Value.ToString(culture);
			}

			return display;

		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {

			object[] result = new object[2];

			// The value must be a non-null string. For example, "12,5" gives line 12 and column 5,
			// and "12" leaves the column null. "12,5,3" also leaves the column null because it
			// splits into three parts. Text that is not a number gives a null line.
			string[] inputArray = ((string)value).Split(',');

			System.Int32 intTemp;

			result[0] = System.Int32.TryParse(inputArray[0], out intTemp) ? intTemp : (System.Nullable<Int32>)null;

			// Have stuff in column
			if (inputArray.Length == 2) {
				result[1] = System.Int32.TryParse(inputArray[1], out intTemp) ? intTemp : (System.Nullable<Int32>)null;
			}

			return result;
		}

	}
}
