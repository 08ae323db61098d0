/*
 * Shows a modal Yes/No/Cancel question centered on the screen, in German or in English according
 * to the operator language. Each button stores its result in DialogResult, which ends ShowDialog
 * and returns that value; the control box is hidden, so only these buttons close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyraVik
{
	/// <summary>
	/// Summary description for Form_MessageBoxYesNoCancel.
	/// </summary>
	public class Form_MessageBoxYesNoCancel : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button button_Yes;
		private System.Windows.Forms.Button button_No;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Label label_InfoText;

		public Form_MessageBoxYesNoCancel(string DEInfoText, string DEHeadline, string ENInfoText, string ENHeadline)
		{
			InitializeComponent();
			// Centers using the screen size from Form1 rather than the parent form.
			this.Top = (Form1.BildschirmGroesseHeight - this.Height) / 2;
			this.Left = (Form1.BildschirmGroesseWidth - this.Width)  / 2;

			switch (Form1.BedienerSprache) 
			{
				case Form1.SprachenType.DEUTSCH :
					this.Text = DEHeadline;
					this.label_InfoText.Text = DEInfoText;
					break;

				case Form1.SprachenType.ENGLISCH :
				// Any language other than German falls back to English and replaces the German
				// button texts.
				default :
					this.Text = ENHeadline;
					this.label_InfoText.Text = ENInfoText;
					this.button_Yes.Text = "Yes";
					this.button_No.Text = "No";
					this.button_Cancel.Text = "Cancel";	
					break;

			}
		}

		private void button_Yes_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult on a modal form closes it, and ShowDialog returns this value.
			this.DialogResult = DialogResult.Yes;
		}

		private void button_No_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.No;
		}

		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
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
			this.button_Yes = new System.Windows.Forms.Button();
			this.button_No = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.label_InfoText = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// button_Yes
			// 
			this.button_Yes.Location = new System.Drawing.Point(3, 55);
			this.button_Yes.Name = "button_Yes";
			this.button_Yes.Size = new System.Drawing.Size(72, 30);
			this.button_Yes.TabIndex = 0;
			this.button_Yes.Text = "Ja";
			this.button_Yes.Click += new System.EventHandler(this.button_Yes_Click);
			// 
			// button_No
			// 
			this.button_No.Location = new System.Drawing.Point(81, 55);
			this.button_No.Name = "button_No";
			this.button_No.Size = new System.Drawing.Size(72, 30);
			this.button_No.TabIndex = 1;
			this.button_No.Text = "Nein";
			this.button_No.Click += new System.EventHandler(this.button_No_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(159, 55);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(72, 30);
			this.button_Cancel.TabIndex = 2;
			this.button_Cancel.Text = "Abbrechen";
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// label_InfoText
			// 
			this.label_InfoText.Location = new System.Drawing.Point(20, 20);
			this.label_InfoText.Name = "label_InfoText";
			this.label_InfoText.Size = new System.Drawing.Size(211, 20);
			this.label_InfoText.Text = "label1";
			// 
			// Form_MessageBoxYesNoCancel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(235, 92);
			this.ControlBox = false;
			this.Controls.Add(this.label_InfoText);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_No);
			this.Controls.Add(this.button_Yes);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_MessageBoxYesNoCancel";
			this.Text = "Form_Messagebox";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
