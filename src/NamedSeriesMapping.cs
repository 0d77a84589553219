/*
 * Series mapping that carries a name fixed at construction; the private setter stops it from
 * changing later.
 */
using Telerik.Windows.Controls.Charting;

namespace WpfApplication1
{
    public class NamedSeriesMapping : SeriesMapping
    {
        public NamedSeriesMapping(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
