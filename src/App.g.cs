// The part of App that Silverlight's build would generate from App.xaml: nothing to load.
namespace Bridezo.Silverlight.ScrollDataGridExample
{
    public partial class App
    {
        public void InitializeComponent()
        {
        }
    }
}
