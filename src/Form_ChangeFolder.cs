/*
 * Opens a window that lists the immediate subfolders of the path given to the constructor, as
 * children of a single root node labelled "USB". The tree is built once in the constructor, and
 * the three path fields all start as that same path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyraVik
{
	/// <summary>
	/// Summary description for Form_ChangeFolder.
	/// </summary>
	public class Form_ChangeFolder : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView treeView;

        private string InitVerzeichnis;
        private string AktuellesVerzeichnis;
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
            this.treeView = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.Location = new System.Drawing.Point(3, 3);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(200, 172);
            this.treeView.TabIndex = 0;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // Form_ChangeFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(318, 185);
            this.Controls.Add(this.treeView);
            this.Name = "Form_ChangeFolder";
            this.Text = "Form_ChangeFolder";
            this.ResumeLayout(false);

        }
		#endregion



		public Form_ChangeFolder(string Verzeichnis)
		{
            InitializeComponent();
            // Centers the form on the screen size held in Form1, computed as (screen size - form
            // size) / 2 for each axis.
            Top = (Form1.BildschirmGroesseHeight - Height) / 2;
            Left = (Form1.BildschirmGroesseWidth - Width) / 2;
            InitVerzeichnis = Verzeichnis;
            AktuellesVerzeichnis = Verzeichnis;
            AltesVerzeichnis = Verzeichnis;
            ErzeugeBaum();

        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        private void ErzeugeBaum()
        {
            string[] Dirs;
            int i;
            string[] Teile;

            Dirs = System.IO.Directory.GetDirectories(AktuellesVerzeichnis);

            // The tree is hidden while it is cleared and refilled, so it is not redrawn node by
            // node, and is shown again at the end.
            treeView.Visible = false;

            treeView.Nodes.Clear();

            treeView.Nodes.Add("USB");

            for (i = 0; i <= Dirs.GetUpperBound(0); i++)
            {
                // Each full path is split at backslashes and only its last part is kept. So
                // "\USB\Daten" appears as the child "Daten" under node 0, the "USB" root added
                // just above.
                Teile = Dirs[i].Split('\\');
                treeView.Nodes[0].Nodes.Add(Teile[Teile.GetUpperBound(0)]);

            }
            treeView.Visible = true;
            treeView.Show();
        }
    }
}
