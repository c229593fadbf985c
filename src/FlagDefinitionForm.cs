/*
 * Edits one FlagDefinition through a dialog. The caller sets Def, ShowParameterValue and
 * EditCheckpoint before showing it, since Load reads them once to set the title, show or hide the
 * value row and fill the boxes. Ok copies the trimmed boxes into Def and closes. Cancel closes
 * through its DialogResult and leaves Def as it was. Def is changed in place rather than replaced,
 * so any list holding that same object sees the edits.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LogViewLib;

namespace LogViewPro
{
	/// <summary>
	/// Edits one flag, ID or checkpoint. Def null on entry is a new definition, created on Ok;
	/// otherwise Ok writes the fields into Def itself.
	/// </summary>
	public class FlagDefinitionForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stays null after Cancel when it was null on entry. The caller can rely on that to know
		/// nothing was added.
		/// </summary>
		public FlagDefinition Def;
		/// <summary>
		/// When false, the value row is hidden and Ok leaves Def.ParameterValue untouched. A new
		/// definition therefore keeps a null value.
		/// </summary>
		public bool ShowParameterValue;
		/// <summary>
		/// Only changes the window title.
		/// </summary>
		public bool EditCheckpoint;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label labelValue;
		private System.Windows.Forms.TextBox textName;
		private System.Windows.Forms.TextBox textDescription;
		private System.Windows.Forms.TextBox textPage;
		private System.Windows.Forms.TextBox textParameter;
		private System.Windows.Forms.TextBox textValue;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public FlagDefinitionForm()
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
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.labelValue = new System.Windows.Forms.Label();
			this.textName = new System.Windows.Forms.TextBox();
			this.textDescription = new System.Windows.Forms.TextBox();
			this.textPage = new System.Windows.Forms.TextBox();
			this.textParameter = new System.Windows.Forms.TextBox();
			this.textValue = new System.Windows.Forms.TextBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 16);
			this.label1.TabIndex = 10;
			this.label1.Text = "Name:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 16);
			this.label2.TabIndex = 11;
			this.label2.Text = "Description:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 16);
			this.label3.TabIndex = 12;
			this.label3.Text = "Page:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 100);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 16);
			this.label4.TabIndex = 13;
			this.label4.Text = "Parameter:";
			// 
			// labelValue
			// 
			this.labelValue.Location = new System.Drawing.Point(8, 128);
			this.labelValue.Name = "labelValue";
			this.labelValue.Size = new System.Drawing.Size(96, 16);
			this.labelValue.TabIndex = 14;
			this.labelValue.Text = "Parameter Value:";
			// 
			// textName
			// 
			this.textName.Location = new System.Drawing.Point(112, 16);
			this.textName.Name = "textName";
			this.textName.Size = new System.Drawing.Size(256, 20);
			this.textName.TabIndex = 0;
			// 
			// textDescription
			// 
			this.textDescription.Location = new System.Drawing.Point(112, 44);
			this.textDescription.Name = "textDescription";
			this.textDescription.Size = new System.Drawing.Size(256, 20);
			this.textDescription.TabIndex = 1;
			// 
			// textPage
			// 
			this.textPage.Location = new System.Drawing.Point(112, 72);
			this.textPage.Name = "textPage";
			this.textPage.Size = new System.Drawing.Size(256, 20);
			this.textPage.TabIndex = 2;
			// 
			// textParameter
			// 
			this.textParameter.Location = new System.Drawing.Point(112, 100);
			this.textParameter.Name = "textParameter";
			this.textParameter.Size = new System.Drawing.Size(256, 20);
			this.textParameter.TabIndex = 3;
			// 
			// textValue
			// 
			this.textValue.Location = new System.Drawing.Point(112, 128);
			this.textValue.Name = "textValue";
			this.textValue.Size = new System.Drawing.Size(256, 20);
			this.textValue.TabIndex = 4;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(104, 168);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(88, 23);
			this.buttonOk.TabIndex = 5;
			this.buttonOk.Text = "Ok";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(200, 168);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 23);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			// 
			// FlagDefinitionForm
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(384, 205);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.labelValue);
			this.Controls.Add(this.textName);
			this.Controls.Add(this.textDescription);
			this.Controls.Add(this.textPage);
			this.Controls.Add(this.textParameter);
			this.Controls.Add(this.textValue);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FlagDefinitionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Definition";
			this.Load += new System.EventHandler(this.FlagDefinitionForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void FlagDefinitionForm_Load(object sender, System.EventArgs e)
		{
			if (this.EditCheckpoint) this.Text = "Checkpoint";
			this.labelValue.Visible = this.ShowParameterValue;
			this.textValue.Visible = this.ShowParameterValue;
			// With no Def, all boxes start empty.
			if (this.Def!=null)
			{
				this.textName.Text = this.Def.Name;
				this.textDescription.Text = this.Def.Description;
				this.textPage.Text = this.Def.Page;
				this.textParameter.Text = this.Def.Parameter;
				this.textValue.Text = this.Def.ParameterValue;
			}
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			// The object is created only on Ok, so opening a new definition and cancelling creates
			// nothing.
			if (this.Def==null) this.Def = new FlagDefinition();
			this.Def.Name = this.textName.Text.Trim();
			this.Def.Description = this.textDescription.Text.Trim();
			this.Def.Page = this.textPage.Text.Trim();
			this.Def.Parameter = this.textParameter.Text.Trim();
			// Text typed into the hidden value box is never saved.
			if (this.ShowParameterValue) this.Def.ParameterValue = this.textValue.Text.Trim();
			// Ok is also the AcceptButton, so Enter runs this same handler.
			this.Close();
		}
	}
}
