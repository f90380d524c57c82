/*
 * Builds a demo page around the grid `dg`. Its vertical and horizontal scroll events update two
 * text blocks with the current offset over that direction's maximum. A combo box offers the two
 * ScrollMode values, and 1000 randomly generated Person rows are bound to the grid. Each button
 * handler reads the selected mode and passes it to a grid scroll call: start, end, save or reload.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Bridezo.Silverlight.UI.Scroll;

namespace Bridezo.Silverlight.ScrollDataGridExample
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();

            InitializePage();
        }

        private void InitializePage()
        {
            dg.VerticalScroll += (s, e) =>
            {
                // The cast truncates the offset, so 12.7 shows as 12; the maximum is read again on
                // each event.
                tbVertical.Text = (int)e.NewValue + " / " + dg.GetScrollMaximum(ScrollMode.Vertical);
            };

            dg.HorizontalScroll += (s, e) =>
            {
                tbHorizontal.Text = (int)e.NewValue + " / " + dg.GetScrollMaximum(ScrollMode.Horizontal);
            };

            comboMode.ItemsSource = new List<ScrollMode>
            {
                ScrollMode.Vertical, ScrollMode.Horizontal
            };
            // Preselecting Vertical gives SelectedItem a value before any click, since unboxing
            // null to ScrollMode would throw in the handlers.
            comboMode.SelectedItem = ScrollMode.Vertical;

            List<Person> myList = new List<Person>();
            Random rng = new Random();
            for (int i = 0; i < 1000; i++)
            {
                Person p = new Person();
                p.Address = "Somestreet, nr. " + rng.Next(1, 10000);
                // rng.Next(1, 10000) returns 1 to 9999, so for i = 3 and a draw of 50 the id is
                // 3*50 - 30 = 120.
                p.Name = "Person, id: " + (i * rng.Next(1, 10000) - i * 10);
                p.Age = rng.Next(1, 100);

                myList.Add(p);

            }

            dg.ItemsSource = myList;
        }

        private void OnGoToStart(object sender, RoutedEventArgs e)
        {
            ScrollMode mode = (ScrollMode)comboMode.SelectedItem;
            dg.ScrollToStart(mode);
        }

        private void OnGoToEnd(object sender, RoutedEventArgs e)
        {
            ScrollMode mode = (ScrollMode)comboMode.SelectedItem;
            dg.ScrollToEnd(mode);
        }

        private void OnReloadPosition(object sender, RoutedEventArgs e)
        {
            ScrollMode mode = (ScrollMode)comboMode.SelectedItem;
            dg.ReloadScrollPosition(mode);
        }

        private void OnSavePosition(object sender, RoutedEventArgs e)
        {
            ScrollMode mode = (ScrollMode)comboMode.SelectedItem;
            dg.SaveScrollPosition(mode);
        }
    }
}
