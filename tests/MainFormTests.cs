/*
 * Each test opens a real MainForm through the FormDriver helpers inside a using block, so it is
 * disposed afterwards, then checks control state or the markup shown by the code dialog. The tests
 * cover startup defaults, adding, refusing, resetting and deleting menu items, and the style
 * attribute of the generated select tag.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static DDMenu.Tests.FormDriver;

namespace DDMenu.Tests
{
	public class StartTests
	{
		[Fact]
		public void ShownWindowHoldsInstalledFontsAndDefaults()
		{
			using (var form = Start())
			{
				ComboBox fonts = Find<ComboBox>(form, "FontCombo");
				// The expected list is read from this machine's installed fonts, so the test holds
				// wherever it runs, but the combo must list them in the same order.
				string[] installed = new InstalledFontCollection().Families.Select(f => f.Name).ToArray();
				Assert.NotEmpty(installed);
				Assert.Equal(installed, fonts.Items.Cast<string>().ToArray());
				Assert.Equal(0, fonts.SelectedIndex);
				Assert.Equal("Menu01", Find<TextBox>(form, "txtMenuName").Text);
				Assert.Equal("http://", Find<TextBox>(form, "txtRedirectLink").Text);
				Assert.Equal("8px", Find<ComboBox>(form, "FontSizeCombo").Text);
				Assert.Equal("Normal", Find<ComboBox>(form, "FontWeightCombo").Text);
				Assert.Equal("Normal", Find<ComboBox>(form, "FontStyleCombo").Text);
				Assert.Equal("Same Window", Find<ComboBox>(form, "TargetWinCombo").Text);
			}
		}
	}

	public class MenuItemTests
	{
		[Fact]
		public void AddRefuseDuplicateAndReset()
		{
			using (var form = Start())
			{
				ListBox list = Find<ListBox>(form, "lstMenuItemCollection");
				AddItem(form, "Home", "http://a.example/", "New Window");
				// A null link makes AddItem uncheck the redirect box.
				AddItem(form, "Choose a page", null, null);
				Assert.Equal(new[] { "Home", "Choose a page" }, list.Items.Cast<object>().Select(i => i.ToString()).ToArray());
				list.SelectedIndex = 0;
				// Selecting an item shows its link and target joined by " - ".
				Assert.Equal("http://a.example/ - New Window", Find<TextBox>(form, "txtRedirectTo").Text);

				Find<TextBox>(form, "txtItemText").Text = "Home";
				// ClickModal fails unless a modal window opens, so a repeated text must raise a
				// dialog and add nothing. The empty delegate only lets the window be closed.
				ClickModal(form, "AddItemButton", delegate { });
				Assert.Equal(2, list.Items.Count);

				Find<TextBox>(form, "txtItemText").Text = "";
				ClickModal(form, "AddItemButton", delegate { });
				Assert.Equal(2, list.Items.Count);

				// The fields are moved off their defaults, and the redirect box is unchecked, so
				// that Reset visibly restores each one.
				Find<TextBox>(form, "txtItemText").Text = "x";
				Find<TextBox>(form, "txtRedirectLink").Text = "b.htm";
				Find<ComboBox>(form, "TargetWinCombo").SelectedIndex = 2;
				Find<CheckBox>(form, "chkRedirectBox").Checked = false;
				Click(form, "ResetButton");
				Assert.Equal("", Find<TextBox>(form, "txtItemText").Text);
				Assert.Equal("http://", Find<TextBox>(form, "txtRedirectLink").Text);
				Assert.Equal("Same Window", Find<ComboBox>(form, "TargetWinCombo").Text);
				Assert.True(Find<CheckBox>(form, "chkRedirectBox").Checked);
			}
		}

		[Fact]
		public void DelRemovesTheSelectedItem()
		{
			using (var form = Start())
			{
				ListBox list = Find<ListBox>(form, "lstMenuItemCollection");
				TextBox redirectTo = Find<TextBox>(form, "txtRedirectTo");
				AddItem(form, "Home", "a.htm", "Same Window");
				AddItem(form, "About", "b.htm", "Parent Frame");
				list.SelectedIndex = 0;
				// After the first item is removed, the selection moves to the remaining item and
				// the redirect text follows it.
				PressDelete(list);
				Assert.Equal(new[] { "About" }, list.Items.Cast<object>().Select(i => i.ToString()).ToArray());
				Assert.Equal(0, list.SelectedIndex);
				Assert.Equal("b.htm - Parent Frame", redirectTo.Text);

				PressDelete(list);
				Assert.Empty(list.Items);
				Assert.Equal("", redirectTo.Text);

				AddItem(form, "Home", "a.htm", "Same Window");
				// With nothing selected, Delete must leave the list unchanged.
				list.SelectedIndex = -1;
				PressDelete(list);
				Assert.Single(list.Items);
			}
		}

		static void PressDelete(ListBox list)
		{
			// OnKeyDown is protected, so reflection calls it to raise KeyDown as a Delete press
			// without focus or real keyboard input.
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(list, new object[] { new KeyEventArgs(Keys.Delete) });
		}
	}

	public class StyleTests
	{
		[Fact]
		public void SystemValuesLeaveOutStyleElseItIsBuiltFromControls()
		{
			using (var form = Start())
			{
				Find<CheckBox>(form, "chkDefaultValue").Checked = true;
				// With system values checked the tag has no style attribute, so onChange follows
				// size directly.
				Assert.Contains("<select name=\"Menu01\" size=\"1\" onChange=", GeneratedCode(form));

				Find<CheckBox>(form, "chkDefaultValue").Checked = false;
				Find<ComboBox>(form, "FontWeightCombo").SelectedItem = "Bold";
				Find<ComboBox>(form, "FontStyleCombo").SelectedItem = "Italic";
				Find<ComboBox>(form, "FontSizeCombo").SelectedItem = "12px";
				// The label's back colour supplies the text colour: 255, 128, 0 becomes lowercase
				// #ff8000. The white background is expected without being set here.
				Find<Label>(form, "FontColor").BackColor = Color.FromArgb(255, 128, 0);
				string font = Find<ComboBox>(form, "FontCombo").Text;
				Assert.Contains("style=\"font-family:" + font + ";font-size:12px;font-weight:bold;font-style:italic;color:#ff8000;background-color:#ffffff\" onChange=", GeneratedCode(form));
			}
		}
	}
}
