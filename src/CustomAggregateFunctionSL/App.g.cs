namespace CustomAggregateFunctionSL
{
    public partial class App : System.Windows.Application
    {
        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/CustomAggregateFunctionSL;component/App.xaml", System.UriKind.Relative));
        }
    }
}
