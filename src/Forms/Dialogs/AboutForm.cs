/*
 * A fixed-size About dialog with a bold title label above two tabs: an About page holding a label
 * and a Help page holding a read-only rich text box. InitializeComponent builds and places the
 * controls with placeholder text and wires the Load event. AboutForm_Load then writes the real
 * title, version details and help text. Dispose releases the designer's component container before
 * disposing the form itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DDMenu.Forms.Dialogs
{
	/// <summary>
	/// Summary description for AboutForm.
	/// </summary>
	public class AboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl AboutTab;
		private System.Windows.Forms.TabPage AboutPage;
		private System.Windows.Forms.TabPage HelpTab;
		private System.Windows.Forms.RichTextBox HelpText;
		private System.Windows.Forms.Label lblAbout;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AboutForm()
		{
			// This must run first, because every control field stays null until
			// InitializeComponent creates it, and the Load handler writes to those controls.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// A true value means the call came from Dispose(), so owned components can be
			// released. A false value comes from the finalizer, where they are left alone.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AboutForm));
            this.AboutTab = new System.Windows.Forms.TabControl();
            this.AboutPage = new System.Windows.Forms.TabPage();
            this.lblAbout = new System.Windows.Forms.Label();
            this.HelpTab = new System.Windows.Forms.TabPage();
            this.HelpText = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.AboutTab.SuspendLayout();
            this.AboutPage.SuspendLayout();
            this.HelpTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // AboutTab
            // 
            this.AboutTab.Controls.Add(this.AboutPage);
            this.AboutTab.Controls.Add(this.HelpTab);
            this.AboutTab.Location = new System.Drawing.Point(4, 40);
            this.AboutTab.Name = "AboutTab";
            this.AboutTab.SelectedIndex = 0;
            this.AboutTab.Size = new System.Drawing.Size(336, 248);
            this.AboutTab.TabIndex = 0;
            // 
            // AboutPage
            // 
            this.AboutPage.Controls.Add(this.lblAbout);
            this.AboutPage.Location = new System.Drawing.Point(4, 24);
            this.AboutPage.Name = "AboutPage";
            this.AboutPage.Size = new System.Drawing.Size(328, 220);
            this.AboutPage.TabIndex = 0;
            this.AboutPage.Text = "About";
            // 
            // lblAbout
            // 
            this.lblAbout.Location = new System.Drawing.Point(8, 8);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Size = new System.Drawing.Size(312, 208);
            this.lblAbout.TabIndex = 0;
            this.lblAbout.Text = "label2";
            // 
            // HelpTab
            // 
            this.HelpTab.Controls.Add(this.HelpText);
            this.HelpTab.Location = new System.Drawing.Point(4, 24);
            this.HelpTab.Name = "HelpTab";
            this.HelpTab.Size = new System.Drawing.Size(328, 220);
            this.HelpTab.TabIndex = 1;
            this.HelpTab.Text = "Help";
            // 
            // HelpText
            // 
            this.HelpText.BackColor = System.Drawing.SystemColors.Control;
            this.HelpText.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.HelpText.Location = new System.Drawing.Point(8, 8);
            this.HelpText.Name = "HelpText";
            this.HelpText.ReadOnly = true;
            this.HelpText.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.HelpText.Size = new System.Drawing.Size(312, 208);
            this.HelpText.TabIndex = 0;
            this.HelpText.Text = "";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(336, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "Drop Down Menu Maker";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AboutForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(346, 296);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.AboutTab);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.Load += new System.EventHandler(this.AboutForm_Load);
            this.AboutTab.ResumeLayout(false);
            this.AboutPage.ResumeLayout(false);
            this.HelpTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }
	    #endregion

		/// <summary>
		/// Load runs before the form is first shown, so the "label2" placeholder and the empty help
		/// box are never visible.
		/// </summary>
		private void AboutForm_Load(object sender, System.EventArgs e)
		{
			// This replaces the designer title so that it carries the version number.
			label1.Text="Drop Down Menu Maker v1.1";
			lblAbout.Text="Version: 1.1\nBuild: 20051.25\n\nReleased under GNU General Public License\n\n\nDeveloped By: Menu Maker Team\nVisit at: http://menumaker.example";
			// The \n breaks become separate lines in the rich text box, and the forced vertical
			// scroll bar lets the long text overflow its fixed height.
			HelpText.Text="The software is easy-to-use. Add the items to your menu using the Add Item button and setting various properties like the link to which the user should be redirected along with the target location, i.e., whether in the same window, parent frame or new window.\n\nIf you wish to delete the items from the menu, just select the menu item in Menu Item Collection and press <Del> key on your keyboard to delete the item.\n\nFurthermore, you can also specify the style of the menu, i.e., how it should look like which includes the background color, text color, font details, font weight etc. If, however you wish to use the system default menu settings, select the Use System Values button and you are done!\n\nShould you require more assistance on the working of the software, feel free to contact me at support@menumaker.example or visit the forums section of the accompanied site.\n\nDrop Down Menu Maker v1.1,\nDeveloped by Menu Maker Team.\nWebsite: http://menumaker.example\n\n";
		
		}
	}
}
