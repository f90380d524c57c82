// A plain stand-in for Silverlight's plug-in and runtime: no drawing, only what the page calls.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Bridezo.Silverlight.ScrollDataGridExample;

namespace System.Windows
{
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual;

        /// <summary>
        /// Silverlight's Application has no Main or Run. Here Run plays the plug-in: each input
        /// line clicks the buttons with that caption, sets matching combo box choices, and prints
        /// every TextBlock.
        /// </summary>
        public static void Main()
        {
            Run(new App(), Console.In, Console.Out);
        }

        public static void Run(Application app, TextReader input, TextWriter output)
        {
            app.Startup(app, new StartupEventArgs());
            StackPanel panel = (StackPanel)((UserControl)app.RootVisual).Content;
            panel.Children.ForEach(e => e.OnApplyTemplate());

            string line;
            while ((line = input.ReadLine()) != null)
            {
                try
                {
                    panel.Children.OfType<Button>().Where(b => line.Equals(b.Content)).ToList().ForEach(b => b.Click(b, new RoutedEventArgs()));
                    foreach (ComboBox box in panel.Children.OfType<ComboBox>())
                    {
                        box.SelectedItem = box.ItemsSource.Cast<object>().FirstOrDefault(i => i.ToString() == line) ?? box.SelectedItem;
                    }
                }
                catch (Exception ex)
                {
                    ApplicationUnhandledExceptionEventArgs args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = ex };
                    app.UnhandledException(app, args);
                    if (!args.Handled)
                    {
                        throw;
                    }
                }

                // Silverlight's Dispatcher runs BeginInvoke actions on the UI thread by itself,
                // but this queue only runs here, once per input line.
                while (Deployment.Current.Dispatcher.Count > 0)
                {
                    Deployment.Current.Dispatcher.Dequeue()();
                }
                panel.Children.OfType<TextBlock>().ToList().ForEach(block => output.WriteLine(block.Text));
            }
            app.Exit(app, EventArgs.Empty);
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject;
        public bool Handled;
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public class RoutedPropertyChangedEventArgs<T> : RoutedEventArgs
    {
        /// <summary>
        /// Unlike Silverlight's, these args have no OldValue.
        /// </summary>
        public T NewValue;
    }

    public class UIElement
    {
        public virtual void OnApplyTemplate()
        {
        }
    }

    public class Deployment
    {
        public static readonly Deployment Current = new Deployment();
        public readonly Dispatcher Dispatcher = new Dispatcher();
    }

    public class Dispatcher : Queue<Action>
    {
        public void BeginInvoke(Action action)
        {
            Enqueue(action);
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : UIElement
    {
        public UIElement Content;
    }

    public class StackPanel : UIElement
    {
        public readonly List<UIElement> Children = new List<UIElement>();
    }

    public class TextBlock : UIElement
    {
        public string Text;
    }

    public class Button : UIElement
    {
        public object Content;
        public RoutedEventHandler Click = delegate { };
    }

    public class ComboBox : UIElement
    {
        public IEnumerable ItemsSource;
        public object SelectedItem;
    }

    // 400 by 300 pixels, rows 22 high, a column 150 wide for each public property of the items.
    public class DataGrid : UIElement
    {
        private readonly ScrollBar _verticalScrollBar = new ScrollBar(), _horizontalScrollBar = new ScrollBar();

        public IEnumerable ItemsSource
        {
            // This setter only sizes the two scroll maximums and builds no rows, and there is no
            // getter.
            set
            {
                List<object> items = value.Cast<object>().ToList();
                int columns = items.Count == 0 ? 0 : items[0].GetType().GetProperties().Length;
                _verticalScrollBar.Maximum = Math.Max(0, items.Count * 22 - 300);
                _horizontalScrollBar.Maximum = Math.Max(0, columns * 150 - 400);
            }
        }

        protected UIElement GetTemplateChild(string childName)
        {
            return childName == "VerticalScrollbar" ? _verticalScrollBar
                : childName == "HorizontalScrollbar" ? _horizontalScrollBar : null;
        }
    }
}

namespace System.Windows.Controls.Primitives
{
    public class ScrollBar : UIElement
    {
        private double _value;

        public double Maximum;
        public event EventHandler<RoutedPropertyChangedEventArgs<double>> ValueChanged = delegate { };

        public double Value
        {
            get { return _value; }
            set
            {
                if (value != _value)
                {
                    _value = value;
                    ValueChanged(this, new RoutedPropertyChangedEventArgs<double> { NewValue = value });
                }
            }
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static readonly HtmlWindow Window = new HtmlWindow();
    }

    public class HtmlWindow
    {
        // The browser's console is standard error here.
        public void Eval(string code)
        {
            Console.Error.WriteLine(code);
        }
    }
}

namespace System.Windows.Documents
{
}

namespace System.Windows.Ink
{
}

namespace System.Windows.Media.Animation
{
}
