/*
 * A Windows Forms editor for a drop-down menu. The user adds items to a list box, each with text
 * and an optional link and target window, and picks a font and colors. GenerateMenuCode turns the
 * list and styles into a string through CodeText. That string goes to the MenuCode dialog, or is
 * wrapped in an HTML page, saved as preview.htm and opened in Internet Explorer. Font names are
 * read on a background delegate started in the constructor, and Load waits for it before filling
 * the font combo.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

using DDMenu.Classes;
using DDMenu.Forms.Dialogs;

namespace DDMenu.Forms
{
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox grpBoxMenu;
		private System.Windows.Forms.Label lblMName;
		private System.Windows.Forms.TextBox txtMenuName;
		private System.Windows.Forms.Label lblMItemCollection;
		private System.Windows.Forms.TextBox txtRedirectTo;
		private System.Windows.Forms.ListBox lstMenuItemCollection;
		private System.Windows.Forms.GroupBox grpBoxAddItem;
		private System.Windows.Forms.TextBox txtItemText;
		private System.Windows.Forms.CheckBox chkRedirectBox;
		private System.Windows.Forms.TextBox txtRedirectLink;
		private System.Windows.Forms.Label lblTarget;
		private System.Windows.Forms.Label lblRedirectTo;
		private System.Windows.Forms.Label lblItemText;
		private System.Windows.Forms.ComboBox TargetWinCombo;
		private System.Windows.Forms.Button AddItemButton;
		private System.Windows.Forms.Button ResetButton;
		private System.Windows.Forms.GroupBox grpBoxDDStyle;
		private System.Windows.Forms.CheckBox chkDefaultValue;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label FontColor;
		private System.Windows.Forms.Label MenuBackColor;
		private System.Windows.Forms.Button GenerateCodeButton;
		private System.Windows.Forms.Button PreviewButton;
		private System.Windows.Forms.ColorDialog colorDlg;
		private System.Windows.Forms.ComboBox FontSizeCombo;
		private System.Windows.Forms.ComboBox FontWeightCombo;
		private System.Windows.Forms.ComboBox FontStyleCombo;
		private System.Windows.Forms.ComboBox FontCombo;
		private System.Windows.Forms.Button AboutButton;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			FontCombo.Items.Clear();

			// Reads the font names in a background thread
			// for better performance; Load adds them on this thread
			LoadFontNamesHandler fontLoader = new 
				LoadFontNamesHandler(LoadFontNames);
			// The handle must exist before Load runs, because MainForm_Load blocks on
			// fontsLoaded.AsyncWaitHandle; starting the read here lets it overlap with showing the
			// form.
			fontsLoaded = fontLoader.BeginInvoke(null,null);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.grpBoxMenu = new System.Windows.Forms.GroupBox();
			this.lblRedirectTo = new System.Windows.Forms.Label();
			this.txtRedirectTo = new System.Windows.Forms.TextBox();
			this.lstMenuItemCollection = new System.Windows.Forms.ListBox();
			this.lblMItemCollection = new System.Windows.Forms.Label();
			this.txtMenuName = new System.Windows.Forms.TextBox();
			this.lblMName = new System.Windows.Forms.Label();
			this.grpBoxAddItem = new System.Windows.Forms.GroupBox();
			this.ResetButton = new System.Windows.Forms.Button();
			this.AddItemButton = new System.Windows.Forms.Button();
			this.TargetWinCombo = new System.Windows.Forms.ComboBox();
			this.lblTarget = new System.Windows.Forms.Label();
			this.txtRedirectLink = new System.Windows.Forms.TextBox();
			this.chkRedirectBox = new System.Windows.Forms.CheckBox();
			this.txtItemText = new System.Windows.Forms.TextBox();
			this.lblItemText = new System.Windows.Forms.Label();
			this.grpBoxDDStyle = new System.Windows.Forms.GroupBox();
			this.FontCombo = new System.Windows.Forms.ComboBox();
			this.MenuBackColor = new System.Windows.Forms.Label();
			this.FontColor = new System.Windows.Forms.Label();
			this.FontStyleCombo = new System.Windows.Forms.ComboBox();
			this.FontWeightCombo = new System.Windows.Forms.ComboBox();
			this.FontSizeCombo = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.chkDefaultValue = new System.Windows.Forms.CheckBox();
			this.GenerateCodeButton = new System.Windows.Forms.Button();
			this.PreviewButton = new System.Windows.Forms.Button();
			this.colorDlg = new System.Windows.Forms.ColorDialog();
			this.AboutButton = new System.Windows.Forms.Button();
			this.grpBoxMenu.SuspendLayout();
			this.grpBoxAddItem.SuspendLayout();
			this.grpBoxDDStyle.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpBoxMenu
			// 
			this.grpBoxMenu.Controls.Add(this.lblRedirectTo);
			this.grpBoxMenu.Controls.Add(this.txtRedirectTo);
			this.grpBoxMenu.Controls.Add(this.lstMenuItemCollection);
			this.grpBoxMenu.Controls.Add(this.lblMItemCollection);
			this.grpBoxMenu.Controls.Add(this.txtMenuName);
			this.grpBoxMenu.Controls.Add(this.lblMName);
			this.grpBoxMenu.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpBoxMenu.Location = new System.Drawing.Point(12, 12);
			this.grpBoxMenu.Name = "grpBoxMenu";
			this.grpBoxMenu.Size = new System.Drawing.Size(279, 212);
			this.grpBoxMenu.TabIndex = 0;
			this.grpBoxMenu.TabStop = false;
			this.grpBoxMenu.Text = "Menu Details";
			// 
			// lblRedirectTo
			// 
			this.lblRedirectTo.Location = new System.Drawing.Point(13, 160);
			this.lblRedirectTo.Name = "lblRedirectTo";
			this.lblRedirectTo.Size = new System.Drawing.Size(130, 15);
			this.lblRedirectTo.TabIndex = 5;
			this.lblRedirectTo.Text = "Redirect to:";
			// 
			// txtRedirectTo
			// 
			this.txtRedirectTo.Location = new System.Drawing.Point(13, 178);
			this.txtRedirectTo.Name = "txtRedirectTo";
			this.txtRedirectTo.ReadOnly = true;
			this.txtRedirectTo.Size = new System.Drawing.Size(254, 21);
			this.txtRedirectTo.TabIndex = 4;
			this.txtRedirectTo.Text = "";
			// 
			// lstMenuItemCollection
			// 
			this.lstMenuItemCollection.Location = new System.Drawing.Point(12, 78);
			this.lstMenuItemCollection.Name = "lstMenuItemCollection";
			this.lstMenuItemCollection.Size = new System.Drawing.Size(254, 69);
			this.lstMenuItemCollection.TabIndex = 1;
			this.lstMenuItemCollection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstMenuItemCollection_KeyDown);
			this.lstMenuItemCollection.SelectedIndexChanged += new System.EventHandler(this.lstMenuItemCollection_SelectedIndexChanged);
			// 
			// lblMItemCollection
			// 
			this.lblMItemCollection.Location = new System.Drawing.Point(11, 56);
			this.lblMItemCollection.Name = "lblMItemCollection";
			this.lblMItemCollection.Size = new System.Drawing.Size(130, 15);
			this.lblMItemCollection.TabIndex = 2;
			this.lblMItemCollection.Text = "Menu item collection:";
			// 
			// txtMenuName
			// 
			this.txtMenuName.Location = new System.Drawing.Point(81, 27);
			this.txtMenuName.Name = "txtMenuName";
			this.txtMenuName.Size = new System.Drawing.Size(185, 21);
			this.txtMenuName.TabIndex = 1;
			this.txtMenuName.Text = "";
			// 
			// lblMName
			// 
			this.lblMName.Location = new System.Drawing.Point(10, 28);
			this.lblMName.Name = "lblMName";
			this.lblMName.Size = new System.Drawing.Size(67, 15);
			this.lblMName.TabIndex = 0;
			this.lblMName.Text = "Menu name:";
			// 
			// grpBoxAddItem
			// 
			this.grpBoxAddItem.Controls.Add(this.ResetButton);
			this.grpBoxAddItem.Controls.Add(this.AddItemButton);
			this.grpBoxAddItem.Controls.Add(this.TargetWinCombo);
			this.grpBoxAddItem.Controls.Add(this.lblTarget);
			this.grpBoxAddItem.Controls.Add(this.txtRedirectLink);
			this.grpBoxAddItem.Controls.Add(this.chkRedirectBox);
			this.grpBoxAddItem.Controls.Add(this.txtItemText);
			this.grpBoxAddItem.Controls.Add(this.lblItemText);
			this.grpBoxAddItem.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpBoxAddItem.Location = new System.Drawing.Point(12, 234);
			this.grpBoxAddItem.Name = "grpBoxAddItem";
			this.grpBoxAddItem.Size = new System.Drawing.Size(277, 154);
			this.grpBoxAddItem.TabIndex = 1;
			this.grpBoxAddItem.TabStop = false;
			this.grpBoxAddItem.Text = "Add Menu Item(s)";
			// 
			// ResetButton
			// 
			this.ResetButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ResetButton.Location = new System.Drawing.Point(201, 114);
			this.ResetButton.Name = "ResetButton";
			this.ResetButton.Size = new System.Drawing.Size(71, 20);
			this.ResetButton.TabIndex = 7;
			this.ResetButton.Text = "Reset";
			this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
			// 
			// AddItemButton
			// 
			this.AddItemButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AddItemButton.Location = new System.Drawing.Point(201, 87);
			this.AddItemButton.Name = "AddItemButton";
			this.AddItemButton.Size = new System.Drawing.Size(71, 20);
			this.AddItemButton.TabIndex = 6;
			this.AddItemButton.Text = "Add Item";
			this.AddItemButton.Click += new System.EventHandler(this.AddItemButton_Click);
			// 
			// TargetWinCombo
			// 
			this.TargetWinCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TargetWinCombo.Items.AddRange(new object[] {
																"Same Window",
																"Parent Frame",
																"New Window"});
			this.TargetWinCombo.Location = new System.Drawing.Point(57, 118);
			this.TargetWinCombo.Name = "TargetWinCombo";
			this.TargetWinCombo.Size = new System.Drawing.Size(124, 21);
			this.TargetWinCombo.TabIndex = 5;
			// 
			// lblTarget
			// 
			this.lblTarget.Location = new System.Drawing.Point(10, 119);
			this.lblTarget.Name = "lblTarget";
			this.lblTarget.Size = new System.Drawing.Size(46, 15);
			this.lblTarget.TabIndex = 4;
			this.lblTarget.Text = "Target:";
			// 
			// txtRedirectLink
			// 
			this.txtRedirectLink.Location = new System.Drawing.Point(10, 88);
			this.txtRedirectLink.Name = "txtRedirectLink";
			this.txtRedirectLink.Size = new System.Drawing.Size(169, 21);
			this.txtRedirectLink.TabIndex = 3;
			this.txtRedirectLink.Text = "";
			// 
			// chkRedirectBox
			// 
			this.chkRedirectBox.Checked = true;
			this.chkRedirectBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRedirectBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkRedirectBox.Location = new System.Drawing.Point(10, 64);
			this.chkRedirectBox.Name = "chkRedirectBox";
			this.chkRedirectBox.Size = new System.Drawing.Size(108, 17);
			this.chkRedirectBox.TabIndex = 2;
			this.chkRedirectBox.Text = "Redirect to link";
			this.chkRedirectBox.CheckStateChanged += new System.EventHandler(this.chkRedirectBox_CheckStateChanged);
			// 
			// txtItemText
			// 
			this.txtItemText.Location = new System.Drawing.Point(66, 32);
			this.txtItemText.Name = "txtItemText";
			this.txtItemText.Size = new System.Drawing.Size(199, 21);
			this.txtItemText.TabIndex = 1;
			this.txtItemText.Text = "";
			// 
			// lblItemText
			// 
			this.lblItemText.Location = new System.Drawing.Point(9, 32);
			this.lblItemText.Name = "lblItemText";
			this.lblItemText.Size = new System.Drawing.Size(58, 15);
			this.lblItemText.TabIndex = 0;
			this.lblItemText.Text = "Item text:";
			// 
			// grpBoxDDStyle
			// 
			this.grpBoxDDStyle.Controls.Add(this.FontCombo);
			this.grpBoxDDStyle.Controls.Add(this.MenuBackColor);
			this.grpBoxDDStyle.Controls.Add(this.FontColor);
			this.grpBoxDDStyle.Controls.Add(this.FontStyleCombo);
			this.grpBoxDDStyle.Controls.Add(this.FontWeightCombo);
			this.grpBoxDDStyle.Controls.Add(this.FontSizeCombo);
			this.grpBoxDDStyle.Controls.Add(this.label6);
			this.grpBoxDDStyle.Controls.Add(this.label5);
			this.grpBoxDDStyle.Controls.Add(this.label4);
			this.grpBoxDDStyle.Controls.Add(this.label3);
			this.grpBoxDDStyle.Controls.Add(this.label2);
			this.grpBoxDDStyle.Controls.Add(this.label1);
			this.grpBoxDDStyle.Controls.Add(this.chkDefaultValue);
			this.grpBoxDDStyle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpBoxDDStyle.Location = new System.Drawing.Point(302, 13);
			this.grpBoxDDStyle.Name = "grpBoxDDStyle";
			this.grpBoxDDStyle.Size = new System.Drawing.Size(195, 219);
			this.grpBoxDDStyle.TabIndex = 2;
			this.grpBoxDDStyle.TabStop = false;
			this.grpBoxDDStyle.Text = "Drop Down Style";
			// 
			// FontCombo
			// 
			this.FontCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FontCombo.DropDownWidth = 120;
			this.FontCombo.Location = new System.Drawing.Point(85, 57);
			this.FontCombo.Name = "FontCombo";
			this.FontCombo.Size = new System.Drawing.Size(94, 21);
			this.FontCombo.TabIndex = 16;
			// 
			// MenuBackColor
			// 
			this.MenuBackColor.BackColor = System.Drawing.Color.White;
			this.MenuBackColor.Location = new System.Drawing.Point(84, 186);
			this.MenuBackColor.Name = "MenuBackColor";
			this.MenuBackColor.Size = new System.Drawing.Size(65, 16);
			this.MenuBackColor.TabIndex = 15;
			this.MenuBackColor.Click += new System.EventHandler(this.MenuBackColor_Click);
			this.MenuBackColor.DoubleClick += new System.EventHandler(this.MenuBackColor_DoubleClick);
			// 
			// FontColor
			// 
			this.FontColor.BackColor = System.Drawing.Color.Black;
			this.FontColor.Location = new System.Drawing.Point(85, 163);
			this.FontColor.Name = "FontColor";
			this.FontColor.Size = new System.Drawing.Size(65, 16);
			this.FontColor.TabIndex = 14;
			this.FontColor.Click += new System.EventHandler(this.FontColor_Click);
			this.FontColor.DoubleClick += new System.EventHandler(this.FontColor_DoubleClick);
			// 
			// FontStyleCombo
			// 
			this.FontStyleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FontStyleCombo.Items.AddRange(new object[] {
																"Normal",
																"Italic"});
			this.FontStyleCombo.Location = new System.Drawing.Point(85, 135);
			this.FontStyleCombo.Name = "FontStyleCombo";
			this.FontStyleCombo.Size = new System.Drawing.Size(94, 21);
			this.FontStyleCombo.TabIndex = 12;
			// 
			// FontWeightCombo
			// 
			this.FontWeightCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FontWeightCombo.Items.AddRange(new object[] {
																 "Normal",
																 "Bold"});
			this.FontWeightCombo.Location = new System.Drawing.Point(85, 109);
			this.FontWeightCombo.Name = "FontWeightCombo";
			this.FontWeightCombo.Size = new System.Drawing.Size(94, 21);
			this.FontWeightCombo.TabIndex = 11;
			// 
			// FontSizeCombo
			// 
			this.FontSizeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FontSizeCombo.Items.AddRange(new object[] {
															   "8px",
															   "9px",
															   "10px",
															   "11px",
															   "12px",
															   "13px",
															   "14px",
															   "15px",
															   "16px",
															   "17px",
															   "18px",
															   "19px",
															   "20px",
															   "21px",
															   "22px",
															   "23px",
															   "24px"});
			this.FontSizeCombo.Location = new System.Drawing.Point(85, 83);
			this.FontSizeCombo.Name = "FontSizeCombo";
			this.FontSizeCombo.Size = new System.Drawing.Size(94, 21);
			this.FontSizeCombo.TabIndex = 10;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(10, 186);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(61, 15);
			this.label6.TabIndex = 9;
			this.label6.Text = "Back color:";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(10, 164);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(67, 15);
			this.label5.TabIndex = 8;
			this.label5.Text = "Font color:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(10, 136);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(67, 15);
			this.label4.TabIndex = 7;
			this.label4.Text = "Font style:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(10, 110);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(67, 15);
			this.label3.TabIndex = 6;
			this.label3.Text = "Font weight:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 86);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(67, 15);
			this.label2.TabIndex = 5;
			this.label2.Text = "Font size:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 60);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(67, 15);
			this.label1.TabIndex = 4;
			this.label1.Text = "Font type:";
			// 
			// chkDefaultValue
			// 
			this.chkDefaultValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkDefaultValue.Location = new System.Drawing.Point(10, 29);
			this.chkDefaultValue.Name = "chkDefaultValue";
			this.chkDefaultValue.Size = new System.Drawing.Size(119, 17);
			this.chkDefaultValue.TabIndex = 3;
			this.chkDefaultValue.Text = "Use system values";
			this.chkDefaultValue.CheckStateChanged += new System.EventHandler(this.chkDefaultValue_CheckStateChanged);
			// 
			// GenerateCodeButton
			// 
			this.GenerateCodeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.GenerateCodeButton.Location = new System.Drawing.Point(296, 359);
			this.GenerateCodeButton.Name = "GenerateCodeButton";
			this.GenerateCodeButton.Size = new System.Drawing.Size(72, 28);
			this.GenerateCodeButton.TabIndex = 3;
			this.GenerateCodeButton.Text = "&Generate";
			this.GenerateCodeButton.Click += new System.EventHandler(this.GenerateCodeButton_Click);
			// 
			// PreviewButton
			// 
			this.PreviewButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.PreviewButton.Location = new System.Drawing.Point(371, 360);
			this.PreviewButton.Name = "PreviewButton";
			this.PreviewButton.Size = new System.Drawing.Size(71, 28);
			this.PreviewButton.TabIndex = 4;
			this.PreviewButton.Text = "&Preview";
			this.PreviewButton.Click += new System.EventHandler(this.PreviewButton_Click);
			// 
			// colorDlg
			// 
			this.colorDlg.AnyColor = true;
			this.colorDlg.FullOpen = true;
			// 
			// AboutButton
			// 
			this.AboutButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AboutButton.Location = new System.Drawing.Point(446, 360);
			this.AboutButton.Name = "AboutButton";
			this.AboutButton.Size = new System.Drawing.Size(56, 28);
			this.AboutButton.TabIndex = 5;
			this.AboutButton.Text = "About";
			this.AboutButton.Click += new System.EventHandler(this.AboutButton_Click);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(506, 392);
			this.Controls.Add(this.AboutButton);
			this.Controls.Add(this.PreviewButton);
			this.Controls.Add(this.GenerateCodeButton);
			this.Controls.Add(this.grpBoxDDStyle);
			this.Controls.Add(this.grpBoxAddItem);
			this.Controls.Add(this.grpBoxMenu);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "DDMenuMainForm";
			this.Text = "Drop Down Menu Maker";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.grpBoxMenu.ResumeLayout(false);
			this.grpBoxAddItem.ResumeLayout(false);
			this.grpBoxDDStyle.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		#region Font selection control event handlers

		 // Colors for font and background
		private void FontColor_DoubleClick(object sender, System.EventArgs e)
		{
			// One ColorDialog serves both swatches, so its Color property still holds the last
			// pick when it opens again.
			if(colorDlg.ShowDialog(this)==DialogResult.OK)
			{
				// The label's BackColor is the stored font color; GenerateMenuCode reads it back
				// as hex.
				FontColor.BackColor = colorDlg.Color;
			}
		}

		private void MenuBackColor_Click(object sender, System.EventArgs e)
		{
			if(colorDlg.ShowDialog(this)==DialogResult.OK)
			{
				MenuBackColor.BackColor = colorDlg.Color;
			}
		}

		private void FontColor_Click(object sender, System.EventArgs e)
		{
			if(colorDlg.ShowDialog(this)==DialogResult.OK)
			{
				FontColor.BackColor = colorDlg.Color;
			}
		}

		private void MenuBackColor_DoubleClick(object sender, System.EventArgs e)
		{
			if(colorDlg.ShowDialog(this)==DialogResult.OK)
			{
				MenuBackColor.BackColor = colorDlg.Color;
			}
		}

		#endregion

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// Index 0 picks "8px", "Normal" weight, "Normal" style and "Same Window".
			FontSizeCombo.SelectedIndex = 0;
			FontStyleCombo.SelectedIndex = 0;
			FontWeightCombo.SelectedIndex = 0;
			TargetWinCombo.SelectedIndex = 0;
			// Blocks the UI thread until LoadFontNames has finished, so fontNames is complete and
			// no longer being written when it is copied below.
			fontsLoaded.AsyncWaitHandle.WaitOne();
			FontCombo.Items.AddRange(fontNames.ToArray());
			FontCombo.SelectedIndex = 0;
			txtRedirectLink.Text = "http://";
			txtMenuName.Text = "Menu01";
		}

		/// <summary>
		/// Only enables or disables the style inputs; their values are kept, and GenerateMenuCode
		/// ignores them on its own by checking chkDefaultValue.
		/// </summary>
		private void chkDefaultValue_CheckStateChanged(object sender, System.EventArgs e)
		{
			// If "use system values" checked?
			if(chkDefaultValue.Checked)
			{
				FontCombo.Enabled = false;
				FontSizeCombo.Enabled = false;
				FontStyleCombo.Enabled = false;
				FontWeightCombo.Enabled = false;
				FontColor.Enabled = false;
				MenuBackColor.Enabled = false;
			}
			else
			{
				FontCombo.Enabled = true;
				FontSizeCombo.Enabled = true;
				FontStyleCombo.Enabled = true;
				FontWeightCombo.Enabled = true;
				FontColor.Enabled = true;
				MenuBackColor.Enabled = true;
			}
		}

		/// <summary>
		/// While the box is unchecked, the link field is disabled and AddItemButton_Click stores no
		/// link or target.
		/// </summary>
		private void chkRedirectBox_CheckStateChanged(object sender, System.EventArgs e)
		{
			// If redirect checked?
			if(chkRedirectBox.Checked)
			{
				this.txtRedirectLink.Enabled = true;
			}
			else
			{
				this.txtRedirectLink.Enabled = false;
			}
		}

		/// <summary>
		/// Restores the item fields to the Load defaults; setting Checked to true re-enables the
		/// link box through chkRedirectBox_CheckStateChanged if it was off.
		/// </summary>
		private void ResetButton_Click(object sender, System.EventArgs e)
		{
			this.txtItemText.Text = "";
			this.txtRedirectLink.Text = "http://";
			this.TargetWinCombo.SelectedIndex = 0;
			chkRedirectBox.Checked = true;
		}

		private void AddItemButton_Click(object sender, System.EventArgs e)
		{
			// Check for empty item text
			if(this.txtItemText.Text == string.Empty)
			{
				MessageBox.Show("Please enter the item text.");
				return;
			}
			// Does item exist?
			if(lstMenuItemCollection.FindStringExact(txtItemText.Text)!=-1)
			{
				MessageBox.Show("Item already present in list.");
				return;
			}
			try
			{
				OptionItems opt = new OptionItems();

				opt.ItemText = txtItemText.Text;
				// Redirect to a link?
				if(chkRedirectBox.Checked)
				{
					opt.TargetIndex = TargetWinCombo.SelectedIndex;
					opt.ItemValue = txtRedirectLink.Text;
					// TargetIndex is the combo position (0 to 2) and TargetText is its caption,
					// both taken together so they always match.
					opt.TargetText = TargetWinCombo.SelectedItem.ToString();
					txtRedirectTo.Text = opt.ItemValue + " - " + opt.TargetText;
				}
				else
				{
					opt.TargetIndex = 0;
					opt.ItemValue = "";
					// An empty TargetText marks an item that does not redirect. The selection
					// handler tests for exactly this value.
					opt.TargetText = "";
					txtRedirectTo.Text = "";
				}

				lstMenuItemCollection.Items.Add(opt);

				// Clear old values
				this.txtItemText.Text = "";
				this.txtRedirectLink.Text = "http://";
				this.TargetWinCombo.SelectedIndex = 0;
				// Selecting the new last item raises SelectedIndexChanged, which rewrites
				// txtRedirectTo from the stored item.
				this.lstMenuItemCollection.SelectedIndex = lstMenuItemCollection.Items.Count - 1;
			}
			catch{}
		}

		private void lstMenuItemCollection_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedItem is null when the selection is cleared, for example after the last item
			// is deleted.
			OptionItems opt = (OptionItems)((ListBox)sender).SelectedItem;
			// Nothing is selected, or this is NOT a redirect link
			if(opt == null || opt.TargetText == "")
			{
				this.txtRedirectTo.Text = "";
				return;
			}
			this.txtRedirectTo.Text = opt.ItemValue + " - " + opt.TargetText;
		}

		private void lstMenuItemCollection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Delete key pressed - remove item
				if(e.KeyCode == Keys.Delete)
				{
					// With nothing selected, SelectedIndex is -1 and RemoveAt throws; the empty
					// catch turns that into no action.
					this.lstMenuItemCollection.Items.RemoveAt(this.lstMenuItemCollection.SelectedIndex);
					// Moves the selection to the new last item; on an emptied list, Count-1 is -1,
					// which clears the selection.
					this.lstMenuItemCollection.SelectedIndex = 
						this.lstMenuItemCollection.Items.Count-1;
				}
			}
			catch{}
		}

		private void GenerateCodeButton_Click(object sender, System.EventArgs e)
		{
			MenuCode m = new MenuCode();
			// The generated text is handed over before ShowDialog, so the dialog opens already
			// filled.
			m.SetTextBoxCode(GenerateMenuCode());
			m.ShowDialog();
		}

		private void PreviewButton_Click(object sender, System.EventArgs e)
		{
			Assembly asmbl = this.GetType().Assembly;
			// The preview page is written next to the running assembly, so that folder must be
			// writable.
			string path = Path.GetDirectoryName(asmbl.Location);

			string previewFile = Path.Combine(path, "preview.htm");

			// Delete previous page
			try
			{
				if(File.Exists(previewFile))
				{
					// Any file error here, or when writing or launching below, is caught and shown
					// as "Preview failed".
					File.Delete(previewFile);
				}
				
				string sCodeHtml = 
					"<html>\n<head><title>Drop Down Menu Maker [Preview Mode]</title>\n</head>" + 
					"\n<body>\n" 
					+ GenerateMenuCode() + "\n</body>\n</html>";

				StreamWriter sw = File.CreateText(previewFile);
				sw.Write(sCodeHtml);
				sw.Close();
				// Opens the page in Internet Explorer by its executable name; if that fails, the
				// catch reports it.
				Process.Start("iexplore", previewFile);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Preview failed: " + ex.Message);
			}
		}

		private void AboutButton_Click(object sender, System.EventArgs e)
		{
			AboutForm ab = new AboutForm();
			ab.ShowDialog();
		}

		// Cat all the code into a single string and return it
		private string GenerateMenuCode()
		{
			// Copies the items into an array in list order, which is the order passed to
			// RetrieveFullCode.
			int iCount = this.lstMenuItemCollection.Items.Count;
			OptionItems[] itemArray = new OptionItems[iCount];
			
			// Copy the list to an array
			int i;
			for(i = 0; i < iCount; i++ )
			{
				OptionItems opt = 
					(OptionItems)this.lstMenuItemCollection.Items[i];
				itemArray[i] = opt;
			}

			// Declare a CodeText object
			CodeText code = new CodeText();
			code.MenuName = this.txtMenuName.Text;
			// Each channel becomes two lowercase hex digits, so R=255, G=128, B=0 gives "ff8000".
			string fontcolor = this.FontColor.BackColor.R.ToString("x2") + 
				this.FontColor.BackColor.G.ToString("x2") + 
				this.FontColor.BackColor.B.ToString("x2");

			string bgcolor = this.MenuBackColor.BackColor.R.ToString("x2") + 
				this.MenuBackColor.BackColor.G.ToString("x2") + 
				this.MenuBackColor.BackColor.B.ToString("x2");

			// If style is default, then 
			//  pass empty string to code.StyleCode
			if(this.chkDefaultValue.Checked)
			{
				// An empty StyleCode is how "Use system values" is passed to CodeText.
				code.StyleCode = "";
			}
			// Else pass the css code
			else
			{
				// With the defaults and, for example, Arial, this gives
				// "font-family:Arial;font-size:8px;font-weight:normal;font-style:normal;color:#000000;background-color:#ffffff",
				// with no trailing semicolon.
				code.StyleCode = "font-family:" + this.FontCombo.Text + 
					";" + "font-size:" + this.FontSizeCombo.Text + 
					";" + "font-weight:" + this.FontWeightCombo.Text.ToLower() + 
					";" + "font-style:" + this.FontStyleCombo.Text.ToLower() + 
					";" + "color:#" + fontcolor + ";" + 
					"background-color:#" + bgcolor;
			}
			
			// Generate code
			return code.RetrieveFullCode(itemArray);
		}

		// Delegate for loading fonts in a background thread
		private delegate void LoadFontNamesHandler();
		/// <summary>
		/// Set once in the constructor; only its wait handle is used, in MainForm_Load.
		/// </summary>
		private IAsyncResult fontsLoaded;
		/// <summary>
		/// Written only by LoadFontNames on the background thread, and read on the UI thread only
		/// after the wait in MainForm_Load.
		/// </summary>
		private System.Collections.ArrayList fontNames = new System.Collections.ArrayList();

		/// <summary>
		/// Runs on a thread-pool thread through BeginInvoke; it adds one name per installed font
		/// family, in the order Families returns them.
		/// </summary>
		private void LoadFontNames()
		{
			System.Drawing.Text.InstalledFontCollection fonts =
				new System.Drawing.Text.InstalledFontCollection();

			foreach(FontFamily font in fonts.Families)
			{
				fontNames.Add(font.Name);
			}
		}
	}
}
