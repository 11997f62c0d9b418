/*
 * Shows a value, ile, in a large text box and lets the user change it in steps of 0.01, never
 * below zero. A tap on the up or down button changes it by one step, and holding a button repeats
 * the step after a one-second delay. On load the value is copied from BaseForm1.mnoznik. Saving
 * writes it back and calls BaseForm1.zapisz, so BaseForm1 must be set before the form is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OpenNETCF.Windows.Forms;

namespace wyglad;

public class cal_ust : Form
{
	private IContainer components = null;

	private Panel panel1;

	private Button2 button3;

	private Button2 button2;

	private Button2 guzik;

	private System.Windows.Forms.Timer timer1;

	private System.Windows.Forms.Timer timer2;

	/// <summary>
	/// Tells timer2 which way to repeat: true steps down and false steps up. The MouseDown handlers
	/// set it.
	/// </summary>
	private bool wdol = false;

	public TextBox textBox1;

	public Form1 BaseForm1;

	public Form3 BaseForm3;

	public Form5 BaseForm5;

	public double ile = 0.0;

	[DllImport("coredll.dll")]
	public static extern bool HideCaret(nint hwnd);

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		panel1 = new System.Windows.Forms.Panel();
		button3 = new OpenNETCF.Windows.Forms.Button2();
		button2 = new OpenNETCF.Windows.Forms.Button2();
		guzik = new OpenNETCF.Windows.Forms.Button2();
		textBox1 = new System.Windows.Forms.TextBox();
		timer1 = new System.Windows.Forms.Timer();
		timer2 = new System.Windows.Forms.Timer();
		SuspendLayout();
		panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
		panel1.Location = new System.Drawing.Point(3, 172);
		panel1.Name = "panel1";
		panel1.Size = new System.Drawing.Size(314, 46);
		panel1.DoubleClick += new System.EventHandler(panel1_DoubleClick);
		panel1.Paint += new System.Windows.Forms.PaintEventHandler(panel1_Paint);
		button3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		button3.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
		button3.ForeColor = System.Drawing.SystemColors.ControlText;
		button3.Location = new System.Drawing.Point(5, 109);
		button3.Name = "button3";
		button3.Size = new System.Drawing.Size(50, 50);
		button3.TabIndex = 7;
		button3.Text = "Zapisz";
		button3.Click += new System.EventHandler(button3_Click);
		button2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		button2.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
		button2.ForeColor = System.Drawing.SystemColors.ControlText;
		button2.Location = new System.Drawing.Point(265, 109);
		button2.Name = "button2";
		button2.Size = new System.Drawing.Size(50, 50);
		button2.TabIndex = 6;
		button2.Text = "\\/";
		button2.Click += new System.EventHandler(button2_Click);
		button2.MouseDown += new System.Windows.Forms.MouseEventHandler(button2_MouseDown);
		button2.MouseUp += new System.Windows.Forms.MouseEventHandler(button2_MouseUp);
		guzik.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		guzik.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
		guzik.ForeColor = System.Drawing.SystemColors.ControlText;
		guzik.Location = new System.Drawing.Point(265, 23);
		guzik.Name = "guzik";
		guzik.Size = new System.Drawing.Size(50, 50);
		guzik.TabIndex = 4;
		guzik.Text = "/\\";
		guzik.Click += new System.EventHandler(guzik_Click);
		guzik.MouseDown += new System.Windows.Forms.MouseEventHandler(guzik_MouseDown);
		guzik.MouseUp += new System.Windows.Forms.MouseEventHandler(guzik_MouseUp);
		textBox1.Font = new System.Drawing.Font("Tahoma", 72f, System.Drawing.FontStyle.Regular);
		textBox1.Location = new System.Drawing.Point(59, 23);
		textBox1.MaxLength = 10;
		textBox1.Multiline = true;
		textBox1.Name = "textBox1";
		textBox1.Size = new System.Drawing.Size(200, 136);
		textBox1.TabIndex = 8;
		textBox1.Text = "0";
		textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		textBox1.GotFocus += new System.EventHandler(textBox1_GotFocus);
		timer1.Interval = 1000;
		timer1.Tick += new System.EventHandler(timer1_Tick);
		timer2.Tick += new System.EventHandler(timer2_Tick);
		base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		base.AutoScroll = true;
		BackColor = System.Drawing.SystemColors.ActiveCaption;
		base.ClientSize = new System.Drawing.Size(320, 240);
		base.ControlBox = false;
		base.Controls.Add(textBox1);
		base.Controls.Add(panel1);
		base.Controls.Add(button3);
		base.Controls.Add(button2);
		base.Controls.Add(guzik);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		base.Name = "cal_ust";
		Text = "cal_ust";
		base.Load += new System.EventHandler(cal_ust_Load);
		ResumeLayout(false);
	}

	public cal_ust()
	{
		InitializeComponent();
	}

	private void panel1_DoubleClick(object sender, EventArgs e)
	{
		Hide();
	}

	private void panel1_Paint(object sender, PaintEventArgs e)
	{
		using Font font = new System.Drawing.Font("Tahoma", 24f, FontStyle.Bold);
		using System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
		e.Graphics.DrawString("Korekcja wskazań", font, brush, 5f, 0f);
	}

	/// <summary>
	/// timer1 is the one-second hold delay; when it fires it turns itself off and hands the
	/// repeating over to timer2.
	/// </summary>
	private void timer1_Tick(object sender, EventArgs e)
	{
		timer2.Enabled = true;
		timer1.Enabled = false;
	}

	private void textBox1_GotFocus(object sender, EventArgs e)
	{
		textBox1.SelectionLength = 0;
		HideCaret(textBox1.Handle);
	}

	private void timer2_Tick(object sender, EventArgs e)
	{
		if (wdol)
		{
			// This check keeps the value from going below zero: 0.015 fails the check and becomes
			// 0.0, not 0.005.
			if (ile >= 0.02)
			{
				ile -= 0.01;
			}
			else
			{
				ile = 0.0;
			}
		}
		else
		{
			ile += 0.01;
		}
		textBox1.Text = ile.ToString();
	}

	private void guzik_Click(object sender, EventArgs e)
	{
		ile += 0.01;
		textBox1.Text = ile.ToString();
	}

	private void button2_Click(object sender, EventArgs e)
	{
		if (ile >= 0.02)
		{
			ile -= 0.01;
		}
		else
		{
			ile = 0.0;
		}
		textBox1.Text = ile.ToString();
	}

	private void guzik_MouseDown(object sender, MouseEventArgs e)
	{
		timer1.Enabled = true;
		wdol = false;
	}

	/// <summary>
	/// Releasing the button stops both timers, so repeating ends even if the one-second delay has
	/// not passed.
	/// </summary>
	private void guzik_MouseUp(object sender, MouseEventArgs e)
	{
		timer1.Enabled = false;
		timer2.Enabled = false;
	}

	private void button2_MouseDown(object sender, MouseEventArgs e)
	{
		timer1.Enabled = true;
		wdol = true;
	}

	private void button2_MouseUp(object sender, MouseEventArgs e)
	{
		timer1.Enabled = false;
		timer2.Enabled = false;
	}

	private void button3_Click(object sender, EventArgs e)
	{
		// Both answers hide the form, but only Yes writes ile back and calls zapisz.
		if (MessageBox.Show("Zapisać korektę?", "Kalibracja", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
		{
			BaseForm1.mnoznik = ile;
			BaseForm1.zapisz();
			Hide();
		}
		else
		{
			Hide();
		}
	}

	private void cal_ust_Load(object sender, EventArgs e)
	{
		ile = BaseForm1.mnoznik;
		textBox1.Text = ile.ToString();
	}
}
