// Part of the Dundas.Charting.WebControl stand-in (see Chart.cs): the chart's collections, read by
// position or by the name the markup gives each item, and the data binding of points.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Dundas.Charting.WebControl
{
    public interface INamedItem
    {
        string Name { get; }
    }

    public class NamedCollection<T> : Collection<T> where T : INamedItem
    {
        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                {
                    if (item.Name == name)
                    {
                        return item;
                    }
                }
                throw new ArgumentException("The chart has no element named '" + name + "'.", "name");
            }
        }
    }

    public class SeriesCollection : NamedCollection<Series>
    {
    }

    public class TitleCollection : NamedCollection<Title>
    {
    }

    public class ChartAreaCollection : NamedCollection<ChartArea>
    {
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>
        /// Replaces the points with one point per X value; the Y values are taken at the same
        /// position from each Y sequence and converted to numbers.
        /// </summary>
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            Clear();
            IEnumerator[] ys = new IEnumerator[yValues.Length];
            for (int i = 0; i < yValues.Length; i++)
            {
                ys[i] = yValues[i].GetEnumerator();
            }
            foreach (object x in xValue)
            {
                double[] y = new double[ys.Length];
                for (int i = 0; i < ys.Length; i++)
                {
                    if (!ys[i].MoveNext())
                    {
                        throw new ArgumentException("There are fewer Y values than X values.", "yValues");
                    }
                    y[i] = Convert.ToDouble(ys[i].Current, CultureInfo.CurrentCulture);
                }
                Add(new DataPoint(Convert.ToString(x, CultureInfo.CurrentCulture), y));
            }
        }
    }
}
