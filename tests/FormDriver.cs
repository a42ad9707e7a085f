using System;
using System.Windows.Forms;
using DDMenu.Forms;
using Xunit;

// Every test builds forms on its own thread; they must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DDMenu.Tests
{
	/// <summary>
	/// Drives the real forms: controls are found by their designer Name, buttons are pressed with
	/// PerformClick, and a modal window is read and closed from a timer started before the click.
	/// </summary>
	static class FormDriver
	{
		public static MainForm Start()
		{
			MainForm form = new MainForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		public static void Click(Control parent, string name)
		{
			Find<Button>(parent, name).PerformClick();
		}

		public static void AddItem(MainForm form, string text, string link, string target)
		{
			Find<TextBox>(form, "txtItemText").Text = text;
			Find<CheckBox>(form, "chkRedirectBox").Checked = link != null;
			if (link != null)
			{
				Find<TextBox>(form, "txtRedirectLink").Text = link;
				Find<ComboBox>(form, "TargetWinCombo").SelectedItem = target;
			}
			Click(form, "AddItemButton");
		}

		/// <summary>
		/// Presses the button, hands the window it opens to inspect, then closes that window.
		/// Returns the window's title.
		/// </summary>
		public static string ClickModal(Control parent, string name, Action<Form> inspect)
		{
			Form opened = null;
			Exception failure = null;
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f != parent && f.Visible && f.Modal)
					{
						opened = f;
					}
				}
				if (opened == null)
				{
					return;
				}
				timer.Stop();
				try
				{
					inspect(opened);
				}
				catch (Exception e)
				{
					failure = e;
				}
				opened.Close();
			};
			timer.Start();
			Click(parent, name);
			timer.Dispose();
			Assert.NotNull(opened);
			if (failure != null)
			{
				throw new Exception("inspecting " + opened.Text, failure);
			}
			return opened.Text;
		}

		public static string GeneratedCode(MainForm form)
		{
			string code = null;
			ClickModal(form, "GenerateCodeButton", delegate(Form dialog)
			{
				code = Find<RichTextBox>(dialog, "CodeTextBox").Text;
			});
			return code;
		}
	}
}
