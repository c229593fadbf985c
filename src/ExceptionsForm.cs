/*
 * Lets the user edit a list of strings, one per line. The caller must set Exceptions before
 * showing the dialog, because Load reads it only once. Ok rebuilds Exceptions from the box, and
 * Cancel nulls it. After the dialog closes, the field itself shows which button was used.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace LogViewPro
{
	/// <summary>
	/// Edits a list of exceptions or includes, one entry a line. Ok leaves the entries in
	/// Exceptions, blank lines dropped; Cancel leaves Exceptions null.
	/// </summary>
	public class ExceptionsForm : System.Windows.Forms.Form
	{
		public string[] Exceptions;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textExceptions;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public ExceptionsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textExceptions = new System.Windows.Forms.TextBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(264, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "One entry a line:";
			// 
			// textExceptions
			// 
			this.textExceptions.AcceptsReturn = true;
			this.textExceptions.Location = new System.Drawing.Point(8, 28);
			this.textExceptions.Multiline = true;
			this.textExceptions.Name = "textExceptions";
			this.textExceptions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textExceptions.Size = new System.Drawing.Size(280, 200);
			this.textExceptions.TabIndex = 0;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(56, 240);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(88, 23);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "Ok";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(152, 240);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// ExceptionsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(296, 277);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textExceptions);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExceptionsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Exceptions";
			this.Load += new System.EventHandler(this.ExceptionsForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void ExceptionsForm_Load(object sender, System.EventArgs e)
		{
			// A null Exceptions leaves the box empty. Otherwise each array element becomes one
			// line.
			if (this.Exceptions!=null) this.textExceptions.Lines = this.Exceptions;
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			ArrayList list = new ArrayList();
			foreach(string line in this.textExceptions.Lines)
			{
				// Trimming happens before the blank check, so whitespace-only lines are dropped
				// too. For example, lines "/a", "", " /b " give {"/a", "/b"}.
				if (line.Trim()!=string.Empty) list.Add(line.Trim());
			}
			// An empty box yields an empty array rather than null, so Ok with nothing typed still
			// differs from Cancel.
			this.Exceptions = (string[]) list.ToArray(typeof(string));
			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult already closes the dialog; this handler only marks the
			// result as cancelled.
			this.Exceptions = null;
		}
	}
}
