// Stand-in for Telerik's RadGridView: it groups its rows by one group descriptor, evaluates
// the descriptor's aggregate functions per group and gives the grid as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls
{
    public class RadGridView : UIElement
    {
        public IEnumerable ItemsSource { get; set; }
        public List<GroupDescriptor> GroupDescriptors { get; } = new List<GroupDescriptor>();

        public override string ToString()
        {
            var itemType = ItemsSource.GetType().GetInterfaces().First(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)).GetGenericArguments()[0];
            // Only the first group descriptor is used, and an empty list throws here, unlike
            // Telerik's grid, which nests groups for every descriptor.
            var descriptor = GroupDescriptors[0];
            var lines = new List<string>();
            foreach (var group in ItemsSource.Cast<object>().GroupBy(itemType.GetProperty(descriptor.Member).GetValue))
            {
                var rows = Array.CreateInstance(itemType, group.Count());
                Array.Copy(group.ToArray(), rows, rows.Length);
                lines.Add(descriptor.Member + ": " + group.Key + string.Concat(descriptor.AggregateFunctions.Select(f => "  " + f.Caption + " " + f.Evaluate(rows))));
                lines.AddRange(group.Select(row => string.Join("  ", itemType.GetProperties().Select(p => p.GetValue(row)))));
            }
            return string.Join(Environment.NewLine, lines);
        }
    }

    namespace GridView { }
}

namespace Telerik.Windows.Data
{
    public class GroupDescriptor
    {
        public string Member { get; set; }
        public List<EnumerableAggregateFunction> AggregateFunctions { get; } = new List<EnumerableAggregateFunction>();
    }

    public abstract class EnumerableAggregateFunction
    {
        public string Caption { get; set; }
        protected abstract string AggregateMethodName { get; }
        protected abstract Type ExtensionMethodsType { get; }

        // Calls AggregateMethodName<T>(IEnumerable<T>) on ExtensionMethodsType, T being the rows' type.
        internal object Evaluate(Array rows) => ExtensionMethodsType.GetMethod(AggregateMethodName).MakeGenericMethod(rows.GetType().GetElementType()).Invoke(null, new object[] { rows });
    }
}
