/*
 * Lets the operator browse folders below a start path and pick one, optionally creating a new
 * folder on the way. Enter moves into the selected subfolder, or one level up for "...", and every
 * move rebuilds the list through AktualisiereAnzeige. Display shows the form modally and returns
 * AktuellesVerzeichnis; Abbrechen first resets it to the start path. File-system errors are shown
 * in a message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyraVik
{
	/// <summary>
	/// Summary description for Form_WechsleVerzeichnis.
	/// </summary>
	public class Form_WechsleVerzeichnis : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.TextBox textBox_AktuellesVerzeichnis;
        private System.Windows.Forms.Button button_Enter;
        private System.Windows.Forms.Button button_Uebernehmen;
        private System.Windows.Forms.Button button_Abbrechen;
        private System.Windows.Forms.Button button_VerzeichnisAnlegen;

        private string InitVerzeichnis;
        /// <summary>
        /// Folder being listed; Display returns it after the form closes.
        /// </summary>
        string AktuellesVerzeichnis;
        private string RootVerzeichnis;
        /// <summary>
        /// Start path. Abbrechen writes it back, so a cancelled dialog returns the folder it was
        /// opened with.
        /// </summary>
        private string AltesVerzeichnis;

        #region Dispose
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Designer generated code
        /// <summary>
        /// InitializeComponent -- Required method for Win32 Forms Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.textBox_AktuellesVerzeichnis = new System.Windows.Forms.TextBox();
            this.button_Enter = new System.Windows.Forms.Button();
            this.button_Uebernehmen = new System.Windows.Forms.Button();
            this.button_Abbrechen = new System.Windows.Forms.Button();
            this.button_VerzeichnisAnlegen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.listBox1.Location = new System.Drawing.Point(3, 32);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(188, 106);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // textBox_AktuellesVerzeichnis
            // 
            this.textBox_AktuellesVerzeichnis.BackColor = System.Drawing.SystemColors.Info;
            this.textBox_AktuellesVerzeichnis.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBox_AktuellesVerzeichnis.Location = new System.Drawing.Point(3, 4);
            this.textBox_AktuellesVerzeichnis.Name = "textBox_AktuellesVerzeichnis";
            this.textBox_AktuellesVerzeichnis.Size = new System.Drawing.Size(308, 19);
            this.textBox_AktuellesVerzeichnis.TabIndex = 1;
            // 
            // button_Enter
            // 
            this.button_Enter.Location = new System.Drawing.Point(197, 32);
            this.button_Enter.Name = "button_Enter";
            this.button_Enter.Size = new System.Drawing.Size(114, 59);
            this.button_Enter.TabIndex = 2;
            this.button_Enter.Text = "Enter";
            this.button_Enter.Click += new System.EventHandler(this.button_Enter_Click);
            // 
            // button_Uebernehmen
            // 
            this.button_Uebernehmen.Location = new System.Drawing.Point(197, 106);
            this.button_Uebernehmen.Name = "button_Uebernehmen";
            this.button_Uebernehmen.Size = new System.Drawing.Size(114, 30);
            this.button_Uebernehmen.TabIndex = 3;
            this.button_Uebernehmen.Text = "Übernehmen";
            this.button_Uebernehmen.Click += new System.EventHandler(this.button_Uebernehmen_Click);
            // 
            // button_Abbrechen
            // 
            this.button_Abbrechen.Location = new System.Drawing.Point(197, 142);
            this.button_Abbrechen.Name = "button_Abbrechen";
            this.button_Abbrechen.Size = new System.Drawing.Size(114, 30);
            this.button_Abbrechen.TabIndex = 4;
            this.button_Abbrechen.Text = "Abbrechen";
            this.button_Abbrechen.Click += new System.EventHandler(this.button_Abbrechen_Click);
            // 
            // button_VerzeichnisAnlegen
            // 
            this.button_VerzeichnisAnlegen.Location = new System.Drawing.Point(3, 142);
            this.button_VerzeichnisAnlegen.Name = "button_VerzeichnisAnlegen";
            this.button_VerzeichnisAnlegen.Size = new System.Drawing.Size(188, 30);
            this.button_VerzeichnisAnlegen.TabIndex = 5;
            this.button_VerzeichnisAnlegen.Text = "neues Verzeichnis anlegen";
            this.button_VerzeichnisAnlegen.Click += new System.EventHandler(this.button_VerzeichnisAnlegen_Click);
            // 
            // Form_WechsleVerzeichnis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(314, 175);
            this.Controls.Add(this.button_VerzeichnisAnlegen);
            this.Controls.Add(this.button_Abbrechen);
            this.Controls.Add(this.button_Uebernehmen);
            this.Controls.Add(this.button_Enter);
            this.Controls.Add(this.textBox_AktuellesVerzeichnis);
            this.Controls.Add(this.listBox1);
            this.Location = new System.Drawing.Point(30, 30);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_WechsleVerzeichnis";
            this.Text = "Wechsle Verzeichnis";
            this.ResumeLayout(false);

        }
		#endregion



		public Form_WechsleVerzeichnis(string Verzeichnis)
		{
            InitializeComponent();
            switch (Form1.BedienerSprache)
            {
                case Form1.SprachenType.DEUTSCH:
                   break;
                case Form1.SprachenType.ENGLISCH:
                    Text = "Change folder";
                    button_Abbrechen.Text = "Cancel";
                    button_Uebernehmen.Text = "Apply";
                    button_VerzeichnisAnlegen.Text = "new folder";
                    break;
            }
            Top = (Form1.BildschirmGroesseHeight - Height) / 2;
            Left = (Form1.BildschirmGroesseWidth - Width) / 2;
            // Enter and Apply stay disabled until a list entry is selected. The list stays
            // disabled until the root of the start path has been found.
            button_Enter.Enabled = false;
            button_Uebernehmen.Enabled = false;
            listBox1.Enabled = false;
            InitVerzeichnis = Verzeichnis;
            AktuellesVerzeichnis = Verzeichnis;
            AltesVerzeichnis = Verzeichnis;
            try
            {
                // GetDirectoryRoot throws ArgumentException for an empty or malformed path. An
                // exception here or in the listing is shown in a message box, and the form then
                // opens with an empty list.
                RootVerzeichnis = System.IO.Directory.GetDirectoryRoot(InitVerzeichnis);
                
                listBox1.Enabled = true;
                AktualisiereAnzeige();

            }
            catch (ArgumentException e)
            {
                MessageBox.Show(e.Message, "USB-Stick ???");
            }
            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message,"USB-Stick ???");
      
            }
            catch (System.IO.IOException e)
            {
                MessageBox.Show(e.Message, "USB-Stick ???");
            }
        }

        public string Display()
        {
            // Blocks until the form closes. Closing through Apply or the title bar keeps the
            // folder reached; only Abbrechen restores the start path.
            ShowDialog();
            return AktuellesVerzeichnis;
        }
        
        private void AktualisiereAnzeige()
        {

            string[] Dirs;
            string[] Teile;
            int i;
            int loopmax;

            listBox1.Items.Clear();

            Dirs = System.IO.Directory.GetDirectories(AktuellesVerzeichnis);

            if (Dirs.GetUpperBound(0) >= 0)
            {
                Teile = Dirs[0].Split('\\', System.IO.Path.DirectorySeparatorChar);
                loopmax = Teile.GetUpperBound(0);
            }
            else
                loopmax = 0;


            // Whether "..." is offered depends on the depth of the first subfolder. Under
            // "\USB\a", the subfolder "\USB\a\b" splits into "", "USB", "a", "b" (upper bound 3),
            // so "..." is added. Under "\USB", "\USB\a" has upper bound 2, so it is not. A folder
            // without subfolders always gets "...".
            if (loopmax > 2 || loopmax == 0)
            {
               listBox1.Items.Add("...");
            }

            for (i = 0; i <= Dirs.GetUpperBound(0); i++)
            {
               Teile = Dirs[i].Split('\\', System.IO.Path.DirectorySeparatorChar);
               listBox1.Items.Add(Teile[Teile.GetUpperBound(0)]);
            }


            textBox_AktuellesVerzeichnis.Text = "USB:" + AktuellesVerzeichnis;


        }
        
        private void button_Enter_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem == null)
                return;

            string Dateiname = listBox1.SelectedItem.ToString();
            // Kept so that a failed listing can fall back to the folder shown before.
            string VorherigesVerzeichnis = AktuellesVerzeichnis;

            if (Dateiname == "...")
            {
                string[] Teile = (AktuellesVerzeichnis.Split('\\'));
                int i;

                // Going up drops the last path part. "\USB\a\b" (parts "", "USB", "a", "b") is
                // rejoined from its first three parts as "\USB\a". At upper bound 2, as for
                // "\USB\a", the first two parts give "\USB".
                if (Teile.GetUpperBound(0) > 2)
                {
                    AktuellesVerzeichnis = Teile[0];
                    for (i = 1; i < (Teile.GetUpperBound(0)); i++)
                    {
                        AktuellesVerzeichnis += '\\' + Teile[i];
                    }
                }
                else
                {
                    AktuellesVerzeichnis = Teile[0];
                    AktuellesVerzeichnis += '\\' + Teile[1];
                }

            }
            else
            {
                AktuellesVerzeichnis += '\\' + Dateiname;
            }
            try
            {
                AktualisiereAnzeige();
            }
            catch (Exception ex) when (ex is UnauthorizedAccessException || ex is System.IO.IOException)
            {
                // Stick gezogen, Ordner geschuetzt oder geloescht: im bisherigen Ordner bleiben
                AktuellesVerzeichnis = VorherigesVerzeichnis;
                MessageBox.Show(ex.Message, "USB-Stick ???");
            }


        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection, "..." included, enables both buttons.
            button_Enter.Enabled = true;
            button_Uebernehmen.Enabled = true;
        }

        private void button_Uebernehmen_Click(object sender, EventArgs e)
        {
            Close();
            
        }

        private void button_Abbrechen_Click(object sender, EventArgs e)
        {
            AktuellesVerzeichnis = AltesVerzeichnis;
            Close();
        }

        private void button_VerzeichnisAnlegen_Click(object sender, EventArgs e)
        {
            Form_NeuesVerzeichnissAnlegen DlgNeuerOrdner = new Form_NeuesVerzeichnissAnlegen(AktuellesVerzeichnis);
            DlgNeuerOrdner.ShowDialog();
            // Reloads the list so that a folder created in the dialog appears.
            DlgNeuerOrdner.Dispose();
            try
            {
                AktualisiereAnzeige();
            }
            catch (Exception ex) when (ex is UnauthorizedAccessException || ex is System.IO.IOException)
            {
                MessageBox.Show(ex.Message, "USB-Stick ???");
            }
        }

    }
}
