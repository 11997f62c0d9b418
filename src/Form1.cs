/*
 * Loads a saved multiplier from a settings file next to the executable and creates one linked
 * cal_ust window, which the Korekcja button shows. zapisz writes the value back.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace wyglad;

public class Form1 : Form
{
	private Button button1;

	public cal_ust korekcja;

	public double mnoznik;

	private string ustawienia = Path.Combine(Application.StartupPath, "ustawienia.txt");

	private void InitializeComponent()
	{
		button1 = new System.Windows.Forms.Button();
		SuspendLayout();
		button1.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
		button1.Location = new System.Drawing.Point(110, 95);
		button1.Name = "button1";
		button1.Size = new System.Drawing.Size(100, 50);
		button1.TabIndex = 0;
		button1.Text = "Korekcja";
		button1.Click += new System.EventHandler(button1_Click);
		base.ClientSize = new System.Drawing.Size(320, 240);
		base.Controls.Add(button1);
		base.Name = "Form1";
		Text = "wyglad";
		ResumeLayout(false);
	}

	public Form1()
	{
		InitializeComponent();
		if (File.Exists(ustawienia))
		{
			mnoznik = double.Parse(File.ReadAllText(ustawienia), CultureInfo.InvariantCulture);
		}
		korekcja = new cal_ust();
		korekcja.BaseForm1 = this;
	}

	public void zapisz()
	{
		// The "R" format keeps the double exact, so the invariant-culture parse in the constructor
		// reads back the same value.
		File.WriteAllText(ustawienia, mnoznik.ToString("R", CultureInfo.InvariantCulture));
	}

	private void button1_Click(object sender, EventArgs e)
	{
		korekcja.Show();
	}
}
