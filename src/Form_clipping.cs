/*
 * Shows a fixed-size WARNING dialog, centred on its parent, with message text loaded from the
 * form's resources, a "Do not show this again" checkbox and an OK button. The OK button is also
 * the Enter-key default. The constructor builds the controls and renames the button through its
 * property; clicking it returns DialogResult.OK and closes the form.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace TorvaZa;

[DesignerGenerated]
public class Form_clipping : Form
{
    private System.ComponentModel.IContainer components;

    [AccessedThroughProperty("Form_clipping_ButtonOK")]
    private Button _Form_clipping_ButtonOK;

    internal CheckBox Form_clipping_CheckBoxDontShow;

    internal RichTextBox RichTextBox1;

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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_clipping));
        _Form_clipping_ButtonOK = new System.Windows.Forms.Button();
        Form_clipping_CheckBoxDontShow = new System.Windows.Forms.CheckBox();
        RichTextBox1 = new System.Windows.Forms.RichTextBox();
        SuspendLayout();
        _Form_clipping_ButtonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
        _Form_clipping_ButtonOK.Location = new System.Drawing.Point(12, 173);
        _Form_clipping_ButtonOK.Name = "_Form_clipping_ButtonOK";
        _Form_clipping_ButtonOK.Size = new System.Drawing.Size(67, 23);
        _Form_clipping_ButtonOK.TabIndex = 0;
        _Form_clipping_ButtonOK.Text = "OK";
        _Form_clipping_ButtonOK.Click += new System.EventHandler(OK_Button_Click);
        Form_clipping_CheckBoxDontShow.AutoSize = true;
        Form_clipping_CheckBoxDontShow.Location = new System.Drawing.Point(209, 177);
        Form_clipping_CheckBoxDontShow.Name = "Form_clipping_CheckBoxDontShow";
        Form_clipping_CheckBoxDontShow.Size = new System.Drawing.Size(134, 17);
        Form_clipping_CheckBoxDontShow.TabIndex = 1;
        Form_clipping_CheckBoxDontShow.Text = "Do not show this again";
        Form_clipping_CheckBoxDontShow.UseVisualStyleBackColor = true;
        RichTextBox1.BackColor = System.Drawing.SystemColors.Control;
        RichTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
        RichTextBox1.Location = new System.Drawing.Point(12, 12);
        RichTextBox1.Name = "RichTextBox1";
        RichTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
        RichTextBox1.Size = new System.Drawing.Size(331, 155);
        RichTextBox1.TabIndex = 2;
        RichTextBox1.Text = resources.GetString("RichTextBox1.Text");
        AcceptButton = _Form_clipping_ButtonOK;
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(355, 208);
        Controls.Add(RichTextBox1);
        Controls.Add(Form_clipping_CheckBoxDontShow);
        Controls.Add(_Form_clipping_ButtonOK);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "Form_clipping";
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "WARNING";
        ResumeLayout(false);
        PerformLayout();
    }

    internal Button Form_clipping_ButtonOK
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get
        {
            return _Form_clipping_ButtonOK;
        }
        // Unhooks OK_Button_Click from the previous button before hooking it to the new one, so
        // the handler is never attached twice to the same button.
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            if (_Form_clipping_ButtonOK != null)
            {
                _Form_clipping_ButtonOK.Click -= new System.EventHandler(OK_Button_Click);
            }
            _Form_clipping_ButtonOK = value;
            if (_Form_clipping_ButtonOK != null)
            {
                _Form_clipping_ButtonOK.Click += new System.EventHandler(OK_Button_Click);
            }
        }
    }

    public Form_clipping()
    {
        InitializeComponent();
        Form_clipping_ButtonOK.Name = "Form_clipping_ButtonOK";
    }

    private void OK_Button_Click(object sender, EventArgs e)
    {
        base.DialogResult = DialogResult.OK;
        Close();
    }
}
