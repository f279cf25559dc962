// Stand-in for the component library's WPF DateTimePicker, plain, written from the DataViews demo's
// uses: a text box showing DisplayDate (a two-way bindable dependency property). Typing a date and
// pressing Enter (or leaving the box) sets it; Up/Down or the mouse wheel move it by a day.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MindFusion.UI.Wpf
{
	public class DateTimePicker : TextBox
	{
		public static readonly DependencyProperty DisplayDateProperty = DependencyProperty.Register(
			"DisplayDate", typeof(DateTime), typeof(DateTimePicker),
			new FrameworkPropertyMetadata(DateTime.Today, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
				(d, e) => ((DateTimePicker)d).ShowDate()));

		public DateTimePicker()
		{
			ShowDate();
		}

		public DateTime DisplayDate
		{
			get { return (DateTime)GetValue(DisplayDateProperty); }
			set { SetValue(DisplayDateProperty, value); }
		}

		void ShowDate()
		{
			Text = DisplayDate.ToString("g");
		}

		void Commit()
		{
			DateTime date;
			if (DateTime.TryParse(Text, out date))
				DisplayDate = date;
			ShowDate();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.Key == Key.Enter)
				Commit();
			else if (e.Key == Key.Up || e.Key == Key.Down)
				DisplayDate = DisplayDate.AddDays(e.Key == Key.Up ? 1 : -1);
			else
			{
				base.OnKeyDown(e);
				return;
			}
			e.Handled = true;
		}

		protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			Commit();
			base.OnLostKeyboardFocus(e);
		}

		protected override void OnMouseWheel(MouseWheelEventArgs e)
		{
			DisplayDate = DisplayDate.AddDays(e.Delta > 0 ? 1 : -1);
			e.Handled = true;
		}
	}
}
