// 011's dialogs driven as their caller and a user would: show, click, press keys, read back.
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Diagramming.WinForms.Samples.CS.FlowCharter;
using MindFusion.Tests;
using Xunit;

public class DialogsTests
{
	/// <summary>
	/// These flags cover public and non-public instance members, so the helpers reach designer
	/// fields and protected On methods.
	/// </summary>
	const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

	/// <summary>
	/// Reads a field by name; a name that is not found makes GetField return null, and GetValue
	/// then throws.
	/// </summary>
	static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }
	static void Call(object o, string name, params object[] args) { o.GetType().GetMethod(name, Any).Invoke(o, args); }

	// Runs `drive` once the dialog is on screen, then returns what ShowDialog returned.
	static DialogResult Show(Form dialog, Action drive)
	{
		// Holds an exception thrown inside drive so it can be rethrown once the modal loop has
		// ended.
		Exception error = null;
		// BeginInvoke from Shown runs drive on the dialog's own modal loop after the window
		// appears. On failure the dialog is closed, so ShowDialog returns instead of waiting for a
		// user.
		dialog.Shown += (s, e) => dialog.BeginInvoke((Action)(() =>
		{
			try { drive(); }
			catch (Exception x) { error = x; dialog.Close(); }
		}));
		// This blocks until drive or the dialog closes the window.
		var result = dialog.ShowDialog();
		if (error != null)
			throw error;
		return result;
	}

	static OptionsDialog NewOptions()
	{
		var d = new OptionsDialog();
		d.ShowGrid = true;
		d.BackgroundColor = Color.White;
		d.NodeColor = Color.LightSteelBlue;
		d.ConnectorColor = Color.LightYellow;
		d.ShowAnchors = false;
		d.AnchorColor = Color.Red;
		// Style 1 shows as the pushed rect button. The OK test expects 2 after the x button, and
		// Cancel keeps 1.
		d.AnchorStyle = 1;
		return d;
	}

	// Esc reaches the form's dialog-key handling, which clicks its CancelButton.
	static void PressKey(Form form, Keys key) { Call(form, "ProcessDialogKey", key); }

	// The user clicks a toolbar button where it is drawn.
	static void ClickToolBarButton(ToolBarButton button)
	{
		// The button's Rectangle is in toolbar coordinates, so the press goes to the bar at the
		// button's centre.
		var bar = button.Parent;
		var r = button.Rectangle;
		var at = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
		// A down and an up at the same point make the press the toolbar treats as a button click.
		Call(bar, "OnMouseDown", at);
		Call(bar, "OnMouseUp", at);
	}

	[Fact]
	public void AboutShowsNameTextAndLinkAndEscapeClosesIt()
	{
		Ui.Run(() =>
		{
			using (var about = new AboutDialog())
			{
				string[] texts = null;
				var result = Show(about, () =>
				{
					// Texts are captured while the dialog is on screen, before Esc closes it.
					texts = about.Controls.Cast<Control>().Select(c => c.Text).ToArray();
					PressKey(about, Keys.Escape);
				});
				Assert.Equal(DialogResult.Cancel, result);
				Assert.Contains("FlowCharter Demo Program 1.0", texts);
				Assert.Contains(texts, t => t.StartsWith("This program illustrates"));
				Assert.Contains("http://vendor.example", texts);
				// After ShowDialog returns the dialog is hidden, but it is not disposed until the
				// using block ends.
				Assert.False(about.Visible);
			}
		});
	}

	[Fact]
	public void OptionsOpenWithTheCallersValuesAndOkHandsChangesBack()
	{
		Ui.Run(() =>
		{
			using (var d = NewOptions())
			{
				var result = Show(d, () =>
				{
					// The controls open with the seeded property values.
					Assert.True(Field<CheckBox>(d, "_showGridCheck").Checked);
					Assert.False(Field<CheckBox>(d, "_showAnchorsCheck").Checked);
					Assert.Equal(Color.White, Field<ColorPicker>(d, "_backColorPicker").Color);
					Assert.Equal(Color.LightSteelBlue, Field<ColorPicker>(d, "_nodeColorPicker").Color);
					Assert.Equal(Color.LightYellow, Field<ColorPicker>(d, "_connectorColorPicker").Color);
					Assert.Equal(Color.Red, Field<ColorPicker>(d, "_anchorColorPicker").Color);
					Assert.True(Field<ToolBarButton>(d, "_rectBtn").Pushed);
					Assert.False(Field<ToolBarButton>(d, "_circleBtn").Pushed);

					// These edits, the x button and OK must all come back through the properties.
					Field<CheckBox>(d, "_showGridCheck").Checked = false;
					Field<CheckBox>(d, "_showAnchorsCheck").Checked = true;
					Field<ColorPicker>(d, "_nodeColorPicker").Color = Color.Orange;
					ClickToolBarButton(Field<ToolBarButton>(d, "_xBtn"));
					Field<Button>(d, "_okBtn").PerformClick();
				});
				Assert.Equal(DialogResult.OK, result);
				Assert.False(d.ShowGrid);
				Assert.True(d.ShowAnchors);
				Assert.Equal(Color.Orange, d.NodeColor);
				// Values that were not touched come back as seeded.
				Assert.Equal(Color.White, d.BackgroundColor);
				Assert.Equal(Color.Red, d.AnchorColor);
				Assert.Equal(2, d.AnchorStyle);
			}
		});
	}

	[Fact]
	public void CancelLeavesTheCallersValues()
	{
		Ui.Run(() =>
		{
			using (var d = NewOptions())
			{
				var result = Show(d, () =>
				{
					// The same kinds of edits are made, but Esc cancels them.
					Field<CheckBox>(d, "_showGridCheck").Checked = false;
					Field<ColorPicker>(d, "_backColorPicker").Color = Color.Black;
					ClickToolBarButton(Field<ToolBarButton>(d, "_circleBtn"));
					PressKey(d, Keys.Escape);
				});
				Assert.Equal(DialogResult.Cancel, result);
				// The properties keep their seeds, so Cancel hands none of the edits back.
				Assert.True(d.ShowGrid);
				Assert.Equal(Color.White, d.BackgroundColor);
				Assert.Equal(1, d.AnchorStyle);
			}
		});
	}

	[Fact]
	public void AnchorStyleButtonsKeepExactlyOnePushed()
	{
		Ui.Run(() =>
		{
			using (var d = NewOptions())
			{
				// The order circle, rect, x matches the order of the Pushed string checked at the
				// end.
				var buttons = new[] { "_circleBtn", "_rectBtn", "_xBtn" }.Select(n => Field<ToolBarButton>(d, n)).ToArray();
				string pushed = null;
				Show(d, () =>
				{
					ClickToolBarButton(buttons[0]);
					// A second click on the already pushed button leaves it pushed, and rect,
					// pushed at the start, is released.
					ClickToolBarButton(buttons[0]);
					pushed = string.Join(",", buttons.Select(b => b.Pushed));
					// Closing makes ShowDialog return; its result is not needed here.
					d.Close();
				});
				Assert.Equal("True,False,False", pushed);
			}
		});
	}

	[Fact]
	public void ClickingASwatchOpensTheColorDialogSeededAndOkChangesTheSwatch()
	{
		Ui.Run(() =>
		{
			using (var d = NewOptions())
			{
				var picker = (ColorPicker)null;
				string seed = null;
				Color chosen = Color.Empty;
				Show(d, () =>
				{
					picker = Field<ColorPicker>(d, "_connectorColorPicker");
					// OnClick below opens a modal colour dialog and blocks this code. The timer
					// ticks on the same message loop after 200 ms and drives that dialog.
					var timer = new Timer { Interval = 200 };
					timer.Tick += (s, e) =>
					{
						timer.Stop();
						// The newest open form is taken as the colour dialog.
						var colorForm = Application.OpenForms.Cast<Form>().Last();
						// red, green and blue boxes of the colour dialog
						seed = string.Join(",", colorForm.Controls.OfType<TextBox>().Skip(3).Take(3).Select(t => t.Text));
						// The swatch grid is found by its control type name, and the colour of the
						// first swatch is read before it is clicked.
						var swatches = colorForm.Controls.Cast<Control>().First(c => c.GetType().Name == "BaseColorControl").Controls;
						var swatch = swatches[0];
						chosen = Field<Color>(swatch, "internalcolor");
						Call(swatch, "OnClick", EventArgs.Empty);
						// OK closes the colour dialog, which lets the OnClick call below return.
						colorForm.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
					};
					timer.Start();
					Call(picker, "OnClick", EventArgs.Empty);
					timer.Dispose();
					d.Close();
				});
				// The boxes show LightYellow's components, so the dialog opened seeded with the
				// picker's current colour.
				Assert.Equal("255,255,224", seed);
				// The swatch must differ from the seed, so the last check proves a real change.
				Assert.NotEqual(Color.LightYellow.ToArgb(), chosen.ToArgb());
				Assert.Equal(chosen.ToArgb(), picker.Color.ToArgb());
			}
		});
	}
}
