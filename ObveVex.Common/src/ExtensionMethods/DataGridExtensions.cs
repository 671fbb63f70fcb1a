using System;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace ObveVex.Common.ExtensionMethods
{
    /// <summary>
    /// Extension methods of the WPF DataGrid.
    /// </summary>
    public static class DataGridExtensions
    {
        /// <summary>
        /// Selects the next row, after the selected one and wrapping around, whose first column
        /// starts with the letter or digit of the key; other keys change nothing.
        /// </summary>
        public static void SelectRowByKeyPress(this DataGrid dataGrid, Key key)
        {
            var letter = KeyToChar(key);
            if (letter == null)
            {
                return;
            }

            var count = dataGrid.Items.Count;
            for (var step = 1; step <= count; step++)
            {
                var item = dataGrid.Items[(dataGrid.SelectedIndex + step + count) % count];
                var text = FirstColumnText(dataGrid, item);
                if (text.StartsWith(letter.ToString(), StringComparison.CurrentCultureIgnoreCase))
                {
                    dataGrid.SelectedItem = item;
                    dataGrid.ScrollIntoView(item);
                    return;
                }
            }
        }

        private static char? KeyToChar(Key key)
        {
            if (key >= Key.A && key <= Key.Z)
            {
                return (char)('A' + (key - Key.A));
            }

            if (key >= Key.D0 && key <= Key.D9)
            {
                return (char)('0' + (key - Key.D0));
            }

            if (key >= Key.NumPad0 && key <= Key.NumPad9)
            {
                return (char)('0' + (key - Key.NumPad0));
            }

            return null;
        }

        // The text of the property the first column binds to, or the item's own text.
        private static string FirstColumnText(DataGrid dataGrid, object item)
        {
            object value = item;
            if (dataGrid.Columns.Count > 0
                && dataGrid.Columns[0] is DataGridBoundColumn column
                && column.Binding is Binding binding
                && !string.IsNullOrEmpty(binding.Path?.Path))
            {
                value = TypeDescriptor.GetProperties(item)[binding.Path.Path]?.GetValue(item);
            }

            return value?.ToString() ?? string.Empty;
        }
    }
}
