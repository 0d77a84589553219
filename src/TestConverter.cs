/*
 * Pass-through value converter that can be used directly as a XAML markup extension. Each forward
 * conversion writes the parameter and value to debug output, and both directions return the value
 * unchanged.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace WpfApplication1
{
    public class TestConverter : MarkupExtension, IValueConverter
    {
        private TestConverter _instance;

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // The first call creates a converter, and later calls on the same extension object
            // return that same converter.
            return _instance ?? (_instance = new TestConverter());
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Debug.WriteLine("{0}={1}", parameter, value);
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
