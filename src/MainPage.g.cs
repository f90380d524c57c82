// The part that Silverlight's build would generate from MainPage.xaml.
using System.Windows;
using System.Windows.Controls;
using Bridezo.Silverlight.UI.Scroll;

namespace Bridezo.Silverlight.ScrollDataGridExample
{
    public partial class MainPage
    {
        internal ScrollDataGrid dg = new ScrollDataGrid();
        internal TextBlock tbVertical = new TextBlock(), tbHorizontal = new TextBlock();
        internal ComboBox comboMode = new ComboBox();

        public void InitializeComponent()
        {
            Content = new StackPanel
            {
                Children = { dg, tbVertical, tbHorizontal, comboMode, NewButton("Go to start", OnGoToStart),
                    NewButton("Go to end", OnGoToEnd), NewButton("Save position", OnSavePosition),
                    NewButton("Reload position", OnReloadPosition) }
            };
        }

        private static Button NewButton(string caption, RoutedEventHandler click)
        {
            Button button = new Button { Content = caption };
            button.Click += click;
            return button;
        }
    }
}
