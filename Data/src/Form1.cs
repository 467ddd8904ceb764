/*
 * Hosts a converter window. HEC-2 section text is opened into the upper box or typed there. The
 * convert command (F5) parses it through RealSectionSet and shows the FLDWAV-formatted result in
 * the read-only lower box, and the save command writes those lower lines to a file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FLDWAV.Data;
using DRARODOR;
using DRARODOR.IO;

public class Form1 : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.RichTextBox RichTextBox1;
    private System.Windows.Forms.Splitter Splitter1;
    private System.Windows.Forms.RichTextBox RichTextBox2;
    internal System.Windows.Forms.MainMenu MainMenu1;
    internal System.Windows.Forms.MainMenu MainMenu2;
    private System.Windows.Forms.MenuItem MenuItem1;
    internal System.Windows.Forms.MenuItem MenuItem2;
    internal System.Windows.Forms.MenuItem MenuItem3;
    internal System.Windows.Forms.MenuItem MenuItem4;
    internal System.Windows.Forms.MenuItem MenuItem5;

    public Form1()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Frees the menus held in components before the base form is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.RichTextBox1 = new System.Windows.Forms.RichTextBox();
        this.Splitter1 = new System.Windows.Forms.Splitter();
        this.RichTextBox2 = new System.Windows.Forms.RichTextBox();
        this.MainMenu1 = new System.Windows.Forms.MainMenu(this.components);
        this.MainMenu2 = new System.Windows.Forms.MainMenu(this.components);
        this.MenuItem2 = new System.Windows.Forms.MenuItem();
        this.MenuItem3 = new System.Windows.Forms.MenuItem();
        this.MenuItem4 = new System.Windows.Forms.MenuItem();
        this.MenuItem5 = new System.Windows.Forms.MenuItem();
        this.MenuItem1 = new System.Windows.Forms.MenuItem();
        this.SuspendLayout();
        // RichTextBox1
        this.RichTextBox1.Dock = System.Windows.Forms.DockStyle.Top;
        this.RichTextBox1.ForeColor = System.Drawing.Color.Blue;
        this.RichTextBox1.Location = new System.Drawing.Point(0, 0);
        this.RichTextBox1.Name = "RichTextBox1";
        this.RichTextBox1.Size = new System.Drawing.Size(568, 184);
        this.RichTextBox1.TabIndex = 0;
        this.RichTextBox1.Text = "";
        this.RichTextBox1.WordWrap = false;
        // Splitter1
        this.Splitter1.Dock = System.Windows.Forms.DockStyle.Top;
        this.Splitter1.Location = new System.Drawing.Point(0, 184);
        this.Splitter1.Name = "Splitter1";
        this.Splitter1.Size = new System.Drawing.Size(568, 3);
        this.Splitter1.TabIndex = 1;
        this.Splitter1.TabStop = false;
        // RichTextBox2
        this.RichTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.RichTextBox2.ForeColor = System.Drawing.Color.DarkGreen;
        this.RichTextBox2.Location = new System.Drawing.Point(0, 187);
        this.RichTextBox2.Name = "RichTextBox2";
        this.RichTextBox2.ReadOnly = true;
        this.RichTextBox2.Size = new System.Drawing.Size(568, 198);
        this.RichTextBox2.TabIndex = 2;
        this.RichTextBox2.Text = "";
        this.RichTextBox2.WordWrap = false;
        // MainMenu2
        this.MainMenu2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItem2,
            this.MenuItem1});
        // MenuItem2
        this.MenuItem2.Index = 0;
        this.MenuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItem3,
            this.MenuItem4,
            this.MenuItem5});
        this.MenuItem2.Text = "파일(&F)";
        // MenuItem3
        this.MenuItem3.Index = 0;
        this.MenuItem3.Text = "열기(&O)";
        this.MenuItem3.Click += new System.EventHandler(this.MenuItem3_Click);
        // MenuItem4
        this.MenuItem4.Index = 1;
        this.MenuItem4.Text = "저장(&S)";
        this.MenuItem4.Click += new System.EventHandler(this.MenuItem4_Click);
        // MenuItem5
        this.MenuItem5.Index = 2;
        this.MenuItem5.Text = "닫기(&X)";
        this.MenuItem5.Click += new System.EventHandler(this.MenuItem5_Click);
        // MenuItem1
        this.MenuItem1.Index = 1;
        this.MenuItem1.Shortcut = System.Windows.Forms.Shortcut.F5;
        this.MenuItem1.Text = "변환(&C)";
        this.MenuItem1.Click += new System.EventHandler(this.MenuItem1_Click);
        // Form1
        this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
        this.ClientSize = new System.Drawing.Size(568, 385);
        this.Controls.Add(this.RichTextBox2);
        this.Controls.Add(this.Splitter1);
        this.Controls.Add(this.RichTextBox1);
        this.Menu = this.MainMenu2;
        this.Name = "Form1";
        this.Text = "Hec-2 단면 - > FLDWAV 단면 1.0";
        this.ResumeLayout(false);

    }

    private void MenuItem1_Click(object sender, System.EventArgs e)
    {
        // The 1 by 1 placeholder is replaced by whatever Parse reads.
        RealSectionSet sectionSet = new RealSectionSet(1, 1);
        try
        {
            // Parse shows its own message for errors it catches, so the output may hold only the
            // sections read before a failure.
            sectionSet.Parse(this.RichTextBox1.Lines);
        }
        catch
        {
            MessageBox.Show("올바른 HEC2 단면이 아닙니다.");
            return;
        }

        this.RichTextBox2.Text = sectionSet.ToString();
    }

    private void MenuItem3_Click(object sender, System.EventArgs e)
    {
        SaveLoadManager slm = new SaveLoadManager();
        slm.Filter = "HEC-2 단면(*.HEC)|*.HEC|모든파일(*.*)|*.*";
        slm.Title = "HEC-2 단면을 불러옵니다.";
        // The file's text replaces the input box only when the load dialog reports success.
        if (slm.Load())
            this.RichTextBox1.Text = ((TextStreamReader)StreamReader.Open(slm.FileName)).Read();
    }

    private void MenuItem4_Click(object sender, System.EventArgs e)
    {
        // Nothing is saved until a conversion has filled the output box.
        if (RichTextBox2.Text == string.Empty) return;

        SaveLoadManager slm = new SaveLoadManager();
        slm.Filter = "수리모형 실측 단면(*.FWV)|*.FWV";
        slm.Title = "수리모형 실측 단면을 저장합니다.";
        if (slm.Save())
            ((TextStreamWriter)StreamWriter.Open(slm.FileName)).WriteLines(RichTextBox2.Lines);
    }

    private void MenuItem5_Click(object sender, System.EventArgs e)
    {
        Close();
    }
}
