/*
 * Extends DataGrid so that code can watch and move its two template scroll bars. OnApplyTemplate
 * fetches the bars, re-raises each one's ValueChanged as VerticalScroll or HorizontalScroll with
 * the grid as sender, and stores them in an array indexed by ScrollMode. The other methods move a
 * chosen bar to 0 or to its Maximum, or copy its Value to and from a slot for that direction. They
 * need the template applied first, because until then _scrollBars is null and they throw.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Bridezo.Silverlight.UI.Scroll
{
    public class ScrollDataGrid : DataGrid
    {
        // Both indexed by ScrollMode; a way never saved reloads to 0, its start.
        private ScrollBar[] _scrollBars;
        private double[] _savedPositions = new double[2];

        /// <summary>
        /// The empty delegate lets both events be raised without a null check when nobody
        /// subscribes.
        /// </summary>
        public event EventHandler<RoutedPropertyChangedEventArgs<double>> VerticalScroll = delegate { };
        public event EventHandler<RoutedPropertyChangedEventArgs<double>> HorizontalScroll = delegate { };

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            ScrollBar vertical = (ScrollBar)GetTemplateChild("VerticalScrollbar");
            ScrollBar horizontal = (ScrollBar)GetTemplateChild("HorizontalScrollbar");
            vertical.ValueChanged += (s, e) => VerticalScroll(this, e);
            horizontal.ValueChanged += (s, e) => HorizontalScroll(this, e);
            // The array order must match ScrollMode: Vertical is 0 and Horizontal is 1.
            _scrollBars = new ScrollBar[] { vertical, horizontal };
        }

        public double GetScrollMaximum(ScrollMode mode)
        {
            return _scrollBars[(int)mode].Maximum;
        }

        public void ScrollToStart(ScrollMode mode)
        {
            _scrollBars[(int)mode].Value = 0;
        }

        public void ScrollToEnd(ScrollMode mode)
        {
            _scrollBars[(int)mode].Value = GetScrollMaximum(mode);
        }

        public void SaveScrollPosition(ScrollMode mode)
        {
            _savedPositions[(int)mode] = _scrollBars[(int)mode].Value;
        }

        public void ReloadScrollPosition(ScrollMode mode)
        {
            _scrollBars[(int)mode].Value = _savedPositions[(int)mode];
        }
    }
}
