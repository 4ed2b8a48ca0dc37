/*
 * Shows a fixed-size WARNING dialog about low antenna batteries, with a message, a "Do not show
 * this again" checkbox and an OK button. The constructor builds the controls, then renames the
 * visible OK button through its property. Clicking OK returns DialogResult.OK and closes the form;
 * nothing in this class reads the checkbox.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace TorvaZa;

[DesignerGenerated]
public class Form_battery : Form
{
    private System.ComponentModel.IContainer components;

    internal RichTextBox RichTextBox1;

    /// <summary>
    /// Internal so the code that shows the dialog can read Checked after it closes.
    /// </summary>
    internal CheckBox Form_battery_CheckBoxDontShow;

    internal Button OK_Button;

    [AccessedThroughProperty("Form_battery_ButtonOK")]
    private Button _Form_battery_ButtonOK;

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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_battery));
        RichTextBox1 = new System.Windows.Forms.RichTextBox();
        Form_battery_CheckBoxDontShow = new System.Windows.Forms.CheckBox();
        OK_Button = new System.Windows.Forms.Button();
        _Form_battery_ButtonOK = new System.Windows.Forms.Button();
        SuspendLayout();
        RichTextBox1.BackColor = System.Drawing.SystemColors.Control;
        RichTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
        RichTextBox1.Location = new System.Drawing.Point(12, 66);
        RichTextBox1.Name = "RichTextBox1";
        RichTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
        RichTextBox1.Size = new System.Drawing.Size(331, 69);
        RichTextBox1.TabIndex = 5;
        RichTextBox1.Text = "WARNING - The antenna battery level is getting critically low. Change the antenna batteries as soon as possible.";
        Form_battery_CheckBoxDontShow.AutoSize = true;
        Form_battery_CheckBoxDontShow.Location = new System.Drawing.Point(209, 177);
        Form_battery_CheckBoxDontShow.Name = "Form_battery_CheckBoxDontShow";
        Form_battery_CheckBoxDontShow.Size = new System.Drawing.Size(134, 17);
        Form_battery_CheckBoxDontShow.TabIndex = 4;
        Form_battery_CheckBoxDontShow.Text = "Do not show this again";
        Form_battery_CheckBoxDontShow.UseVisualStyleBackColor = true;
        OK_Button.Anchor = System.Windows.Forms.AnchorStyles.None;
        OK_Button.Location = new System.Drawing.Point(-212, 50);
        OK_Button.Name = "OK_Button";
        OK_Button.Size = new System.Drawing.Size(67, 23);
        OK_Button.TabIndex = 3;
        OK_Button.Text = "OK";
        _Form_battery_ButtonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
        _Form_battery_ButtonOK.Location = new System.Drawing.Point(12, 173);
        _Form_battery_ButtonOK.Name = "_Form_battery_ButtonOK";
        _Form_battery_ButtonOK.Size = new System.Drawing.Size(67, 23);
        _Form_battery_ButtonOK.TabIndex = 6;
        _Form_battery_ButtonOK.Text = "OK";
        _Form_battery_ButtonOK.Click += new System.EventHandler(Form_battery_ButtonOK_Click);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(353, 205);
        Controls.Add(_Form_battery_ButtonOK);
        Controls.Add(RichTextBox1);
        Controls.Add(Form_battery_CheckBoxDontShow);
        Controls.Add(OK_Button);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "Form_battery";
        Text = "WARNING";
        ResumeLayout(false);
        PerformLayout();
    }

    internal Button Form_battery_ButtonOK
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get
        {
            return _Form_battery_ButtonOK;
        }
        // Moves the Click handler from the old button to the new one, so a reassigned button still
        // closes the dialog.
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            if (_Form_battery_ButtonOK != null)
            {
                _Form_battery_ButtonOK.Click -= new System.EventHandler(Form_battery_ButtonOK_Click);
            }
            _Form_battery_ButtonOK = value;
            if (_Form_battery_ButtonOK != null)
            {
                _Form_battery_ButtonOK.Click += new System.EventHandler(Form_battery_ButtonOK_Click);
            }
        }
    }

    public Form_battery()
    {
        InitializeComponent();
        // Must follow InitializeComponent, since the getter returns the field, which is null until
        // then.
        Form_battery_ButtonOK.Name = "Form_battery_ButtonOK";
    }

    private void Form_battery_ButtonOK_Click(object sender, EventArgs e)
    {
        base.DialogResult = DialogResult.OK;
        Close();
    }
}
