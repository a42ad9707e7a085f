/*
 * A dialog that shows generated HTML in a read-only box so the user can copy it. The caller passes
 * in the code through SetTextBoxCode. The Copy button places that text on the clipboard as plain
 * text. The Close button is the form's CancelButton, so both Close and Esc dismiss the dialog with
 * DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DDMenu.Forms.Dialogs
{
	/// <summary>
	/// Summary description for MenuCode.
	/// </summary>
	public class MenuCode : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblInstructions;
		private System.Windows.Forms.Button CopyButton;
		private System.Windows.Forms.Button CloseButton;
		private System.Windows.Forms.RichTextBox CodeTextBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MenuCode()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MenuCode));
            this.lblInstructions = new System.Windows.Forms.Label();
            this.CopyButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.CodeTextBox = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // lblInstructions
            // 
            this.lblInstructions.Location = new System.Drawing.Point(4, 8);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(376, 48);
            this.lblInstructions.TabIndex = 0;
            this.lblInstructions.Text = "Insert the following HTML code in the web pages where you want to show the menu. D" +
                "on\'t forget to copy the code in-between <body> tags of your HTML pages.";
            // 
            // CopyButton
            // 
            this.CopyButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CopyButton.Location = new System.Drawing.Point(8, 232);
            this.CopyButton.Name = "CopyButton";
            this.CopyButton.Size = new System.Drawing.Size(120, 24);
            this.CopyButton.TabIndex = 2;
            this.CopyButton.Text = "Copy to clipboard";
            this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CloseButton.Location = new System.Drawing.Point(136, 232);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(88, 24);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "Close";
            // 
            // CodeTextBox
            // 
            this.CodeTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.CodeTextBox.Location = new System.Drawing.Point(8, 64);
            this.CodeTextBox.Name = "CodeTextBox";
            this.CodeTextBox.ReadOnly = true;
            this.CodeTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.CodeTextBox.Size = new System.Drawing.Size(360, 152);
            this.CodeTextBox.TabIndex = 4;
            this.CodeTextBox.Text = "";
            // 
            // MenuCode
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(378, 264);
            this.Controls.Add(this.CodeTextBox);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.CopyButton);
            this.Controls.Add(this.lblInstructions);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MenuCode";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Menu Code";
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// This replaces the box's whole content rather than appending to it.
		/// </summary>
		public void SetTextBoxCode(string code)
		{
			CodeTextBox.Text=code;
		}

		private void CopyButton_Click(object sender, System.EventArgs e)
		{
			// If the clipboard cannot be set, for example while another process holds it, the
			// error is swallowed and the click does nothing visible.
			try
			{
				// Passing true keeps the copied text on the clipboard after the application exits.
				Clipboard.SetDataObject(new DataObject(System.Windows.Forms.DataFormats.Text, CodeTextBox.Text),true);
			}
			catch 
			{
			}
		}
	}
}
