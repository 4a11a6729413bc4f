namespace CustomAggregateFunctionSL
{
    public partial class MainPage : System.Windows.Controls.UserControl
    {
        internal System.Windows.Controls.Grid LayoutRoot;
        internal Telerik.Windows.Controls.RadGridView RadGridView1;

        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/CustomAggregateFunctionSL;component/MainPage.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.RadGridView1 = ((Telerik.Windows.Controls.RadGridView)(this.FindName("RadGridView1")));
        }
    }
}
