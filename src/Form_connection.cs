/*
 * Shows a fixed-size WARNING dialog with its message read from the form's resources, a "Do not
 * show this again" checkbox and two OK buttons. Only the button reached through
 * Form_connection_ButtonOK has a Click handler; it returns DialogResult.OK and closes the form.
 * The other OK button lies at a negative x, outside the client area.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace TorvaZa;

[DesignerGenerated]
public class Form_connection : Form
{
    private System.ComponentModel.IContainer components;

    internal RichTextBox RichTextBox1;

    internal CheckBox Form_connection_CheckBoxDontShow;

    internal Button OK_Button;

    [AccessedThroughProperty("Form_connection_ButtonOK")]
    private Button _Form_connection_ButtonOK;

    internal Button Form_connection_ButtonOK
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get
        {
            return _Form_connection_ButtonOK;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            if (_Form_connection_ButtonOK != null)
            {
                _Form_connection_ButtonOK.Click -= new System.EventHandler(Form_connection_ButtonOK_Click);
            }
            _Form_connection_ButtonOK = value;
            if (_Form_connection_ButtonOK != null)
            {
                _Form_connection_ButtonOK.Click += new System.EventHandler(Form_connection_ButtonOK_Click);
            }
        }
    }

    public Form_connection()
    {
        InitializeComponent();
        // Runs after InitializeComponent because the property's getter returns the field, which is
        // null until then.
        Form_connection_ButtonOK.Name = "Form_connection_ButtonOK";
    }

    private void Form_connection_ButtonOK_Click(object sender, EventArgs e)
    {
        // Setting DialogResult ends a modal ShowDialog with OK; Close also closes the form when it
        // was shown modelessly.
        base.DialogResult = DialogResult.OK;
        Close();
    }

    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_connection));
        RichTextBox1 = new System.Windows.Forms.RichTextBox();
        Form_connection_CheckBoxDontShow = new System.Windows.Forms.CheckBox();
        OK_Button = new System.Windows.Forms.Button();
        _Form_connection_ButtonOK = new System.Windows.Forms.Button();
        SuspendLayout();
        RichTextBox1.BackColor = System.Drawing.SystemColors.Control;
        RichTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
        RichTextBox1.Location = new System.Drawing.Point(12, 12);
        RichTextBox1.Name = "RichTextBox1";
        RichTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
        RichTextBox1.Size = new System.Drawing.Size(331, 155);
        RichTextBox1.TabIndex = 5;
        RichTextBox1.Text = resources.GetString("RichTextBox1.Text");
        Form_connection_CheckBoxDontShow.AutoSize = true;
        Form_connection_CheckBoxDontShow.Location = new System.Drawing.Point(209, 177);
        Form_connection_CheckBoxDontShow.Name = "Form_connection_CheckBoxDontShow";
        Form_connection_CheckBoxDontShow.Size = new System.Drawing.Size(134, 17);
        Form_connection_CheckBoxDontShow.TabIndex = 4;
        Form_connection_CheckBoxDontShow.Text = "Do not show this again";
        Form_connection_CheckBoxDontShow.UseVisualStyleBackColor = true;
        OK_Button.Anchor = System.Windows.Forms.AnchorStyles.None;
        OK_Button.Location = new System.Drawing.Point(-212, 50);
        OK_Button.Name = "OK_Button";
        OK_Button.Size = new System.Drawing.Size(67, 23);
        OK_Button.TabIndex = 3;
        OK_Button.Text = "OK";
        _Form_connection_ButtonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
        _Form_connection_ButtonOK.Location = new System.Drawing.Point(12, 173);
        _Form_connection_ButtonOK.Name = "_Form_connection_ButtonOK";
        _Form_connection_ButtonOK.Size = new System.Drawing.Size(67, 23);
        _Form_connection_ButtonOK.TabIndex = 6;
        _Form_connection_ButtonOK.Text = "OK";
        _Form_connection_ButtonOK.Click += new System.EventHandler(Form_connection_ButtonOK_Click);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(353, 205);
        Controls.Add(_Form_connection_ButtonOK);
        Controls.Add(RichTextBox1);
        Controls.Add(Form_connection_CheckBoxDontShow);
        Controls.Add(OK_Button);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "Form_connection";
        Text = "WARNING";
        ResumeLayout(false);
        PerformLayout();
    }
}
