/*
 * Shows four sample rows in a Telerik grid grouped by DocNum, with four custom totals in each
 * group. Each aggregate class gives only a caption, a method name and the type that holds the
 * method. The grid's aggregate machinery uses these to call the matching static method in
 * MyAggregates on the items of each group. Each of those methods keeps the rows of one Type and
 * sums one quantity column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace CustomAggregateFunctionSL
{ 
    public partial class MainPage : UserControl
    {
         /// <summary>
         /// Row type bound to the grid. Type decides which of the aggregates count the row.
         /// </summary>
         public class Item
        {
            public int DocNum { get; set; }
            public int QTY_MP { get; set; }
            public int QTY_T { get; set; }
            public string Type { get; set; }
        }
        public MainPage()
        {
            InitializeComponent();
            var testSource = new List<Item>();
            // All four rows share DocNum 122, so they form a single group. The IP and IR rows
            // match neither "P" nor "R" and add nothing to any total.
            testSource.Add(new Item() { DocNum = 122, QTY_MP = 0, QTY_T = 0,Type="IP" });
            testSource.Add(new Item() { DocNum = 122, QTY_MP = 12, QTY_T = 12, Type = "P" });
            testSource.Add(new Item() { DocNum = 122, QTY_MP = 0, QTY_T = 0, Type = "IR" });
            testSource.Add(new Item() { DocNum = 122, QTY_MP = 0, QTY_T = 12, Type = "R" });
            this.RadGridView1.ItemsSource = testSource;
            // Grouping must be on a member of Item, and the aggregates are attached to this
            // descriptor so they are computed for each group.
            GroupDescriptor groupDescriptor = new GroupDescriptor();
            groupDescriptor.Member = "DocNum";
            groupDescriptor.AggregateFunctions.Add(new AggregateFunction_MP_For_P());
            groupDescriptor.AggregateFunctions.Add(new AggregateFunction_T_For_P());
            groupDescriptor.AggregateFunctions.Add(new AggregateFunction_MP_For_R());
            groupDescriptor.AggregateFunctions.Add(new AggregateFunction_T_For_R());
            this.RadGridView1.GroupDescriptors.Add(groupDescriptor);
        }
    }

    public class AggregateFunction_MP_For_P : EnumerableAggregateFunction
    {
        public AggregateFunction_MP_For_P()
        {
            this.Caption = "MP for P:";
        }
        /// <summary>
        /// Must equal the name of a static method on ExtensionMethodsType; renaming only one side
        /// breaks the lookup.
        /// </summary>
        protected override string AggregateMethodName
        {
            get { return "MP_For_P"; }
        }
        protected override Type ExtensionMethodsType
        {
            get { return typeof(MyAggregates); }
        }
    }
    public class AggregateFunction_T_For_P : EnumerableAggregateFunction
    {
        public AggregateFunction_T_For_P()
        {
            this.Caption = "T for P:";
        }
        protected override string AggregateMethodName
        {
            get { return "T_For_P"; }
        }
        protected override Type ExtensionMethodsType
        {
            get { return typeof(MyAggregates); }
        }
    }
    public class AggregateFunction_MP_For_R : EnumerableAggregateFunction
    {
        public AggregateFunction_MP_For_R()
        {
            this.Caption = "MP for R:";
        }
        protected override string AggregateMethodName
        {
            get { return "MP_For_R"; }
        }
        protected override Type ExtensionMethodsType
        {
            get { return typeof(MyAggregates); }
        }
    }
    public class AggregateFunction_T_For_R : EnumerableAggregateFunction
    {
        public AggregateFunction_T_For_R()
        {
            this.Caption = "T for R:";
        }
        protected override string AggregateMethodName
        {
            get { return "T_For_R"; }
        }
        protected override Type ExtensionMethodsType
        {
            get { return typeof(MyAggregates); }
        }
    }

    public class MyAggregates
    {
        /// <summary>
        /// Sums as int and widens the result to double. An empty group, or one with no matching
        /// rows, gives 0.
        /// </summary>
        public static double MP_For_P<TSource>(IEnumerable<MainPage.Item> source)
        {
            // For group 122, only the P row passes the filter, giving 12.
            return source.Where((i) => i.Type == "P").Sum((i) => i.QTY_MP);
        }
        public static double T_For_P<TSource>(IEnumerable<MainPage.Item> source)
        {
            return source.Where((i) => i.Type == "P").Sum((i) => i.QTY_T);
        }
        public static double MP_For_R<TSource>(IEnumerable<MainPage.Item> source)
        {
            // The only R row has QTY_MP 0, so the result is 0, while T_For_R below gives 12 for
            // the same row.
            return source.Where((i) => i.Type == "R").Sum((i) => i.QTY_MP);
        }
        public static double T_For_R<TSource>(IEnumerable<MainPage.Item> source)
        {
            return source.Where((i) => i.Type == "R").Sum((i) => i.QTY_T);
        }
    }

}
