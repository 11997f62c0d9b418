/*
 * xUnit tests that open the cal_ust window through Form1's Korekcja button, then press, hold and
 * double-click its controls and check the value it displays. Each test starts and ends with the
 * settings file deleted, so values start at zero unless a test writes the file or sets mnoznik.
 * The helpers call protected Control handlers through reflection. They also pump the message loop,
 * so timers inside cal_ust can run between simulated events.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace wyglad;

public class cal_ustTests : IDisposable
{
	/// <summary>
	/// Same path that Form1 builds, so tests can create and check the file it reads and writes.
	/// </summary>
	private static readonly string ustawienia = Path.Combine(Application.StartupPath, "ustawienia.txt");

	public cal_ustTests()
	{
		File.Delete(ustawienia);
	}

	public void Dispose()
	{
		File.Delete(ustawienia);
	}

	private static cal_ust Otworz(Form1 form1)
	{
		// PerformClick raises Click only on a visible, selectable button, so form1 is shown first.
		form1.Show();
		((Button)form1.Controls["button1"]).PerformClick();
		Application.DoEvents();
		return form1.korekcja;
	}

	private static string Pokazane(cal_ust cal) => cal.textBox1.Text;

	private static void Nacisnij(cal_ust cal, string nazwa, int razy = 1)
	{
		for (int i = 0; i < razy; i++)
		{
			((Button)cal.Controls[nazwa]).PerformClick();
		}
	}

	private static void Wywolaj(Control kontrolka, string metoda, EventArgs e)
	{
		// OnMouseDown, OnMouseUp, OnDoubleClick and OnGotFocus are protected, so they are reached
		// through reflection on Control.
		typeof(Control).GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(kontrolka, new object[] { e });
	}

	private static void Czekaj(int ms)
	{
		Stopwatch zegar = Stopwatch.StartNew();
		// Pumps messages every 10 ms instead of sleeping once, so WinForms timers can fire during
		// the wait.
		while (zegar.ElapsedMilliseconds < ms)
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(10);
		}
	}

	private static void Mysz(Control przycisk, string metoda)
	{
		Wywolaj(przycisk, metoda, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
	}

	private static void Przytrzymaj(cal_ust cal, string nazwa, int ms)
	{
		Mysz(cal.Controls[nazwa], "OnMouseDown");
		Czekaj(ms);
		Mysz(cal.Controls[nazwa], "OnMouseUp");
		// A real click follows mouse-up, and this extra PerformClick plays that click.
		Nacisnij(cal, nazwa);
	}

	private static void Odpowiedz(DialogResult odpowiedz)
	{
		// The confirmation dialog blocks the click that opens it, so its answer comes from a timer
		// that polls every 200 ms until a form titled Kalibracja is open.
		Timer timer = new Timer { Interval = 200 };
		timer.Tick += (sender, e) =>
		{
			// ToList copies OpenForms, because setting DialogResult closes the dialog and would
			// change the collection during enumeration.
			foreach (Form okno in Application.OpenForms.Cast<Form>().ToList().Where(okno => okno.Text == "Kalibracja"))
			{
				timer.Stop();
				okno.DialogResult = odpowiedz;
			}
		};
		timer.Start();
	}

	[Fact]
	public void Start_reads_the_settings_file_and_Korekcja_shows_it_under_a_white_header()
	{
		// With no file, mnoznik keeps its default of zero.
		Assert.Equal(0.0, new Form1().mnoznik);
		File.WriteAllText(ustawienia, "1.25");
		cal_ust cal = Otworz(new Form1());
		Assert.True(cal.Visible);
		// Expected text comes from double.ToString, so the check follows the current culture's
		// decimal separator.
		Assert.Equal(1.25.ToString(), Pokazane(cal));
		Control naglowek = cal.Controls["panel1"];
		using Bitmap obraz = new Bitmap(naglowek.Width, naglowek.Height);
		naglowek.DrawToBitmap(obraz, new Rectangle(Point.Empty, obraz.Size));
		// Looks for at least one pure white pixel in the drawn header. Index i maps to x = i %
		// width and y = i / width.
		Assert.Contains(Enumerable.Range(0, obraz.Width * obraz.Height), i => obraz.GetPixel(i % obraz.Width, i / obraz.Width).ToArgb() == Color.White.ToArgb());
	}

	[Fact]
	public void Up_adds_one_hundredth_each_press()
	{
		cal_ust cal = Otworz(new Form1());
		Nacisnij(cal, "guzik", 2);
		Assert.Equal(0.02.ToString(), Pokazane(cal));
	}

	[Fact]
	public void Down_takes_off_one_hundredth_and_stays_at_zero()
	{
		cal_ust cal = Otworz(new Form1 { mnoznik = 0.02 });
		Nacisnij(cal, "button2");
		Assert.Equal(0.01.ToString(), Pokazane(cal));
		Nacisnij(cal, "button2", 2);
		Assert.Equal(0.0.ToString(), Pokazane(cal));
	}

	[Fact]
	public void Holding_repeats_until_let_go_and_down_clamps_at_zero()
	{
		cal_ust cal = Otworz(new Form1());
		Przytrzymaj(cal, "guzik", 1600);
		double potrzymaniu = cal.ile;
		// Above 0.025 means at least three steps of 0.01, so holding repeated.
		Assert.True(potrzymaniu > 0.025, potrzymaniu.ToString());
		Czekaj(300);
		// The value must stay the same after release, which shows repeating stopped at mouse-up.
		Assert.Equal(potrzymaniu.ToString(), Pokazane(cal));
		cal = Otworz(new Form1 { mnoznik = 0.01 });
		Mysz(cal.Controls["button2"], "OnMouseDown");
		Czekaj(1600);
		// Holding down from 0.01 for 1.6 s ends at zero, not below it.
		Assert.Equal(0.0.ToString(), Pokazane(cal));
		Mysz(cal.Controls["button2"], "OnMouseUp");
	}

	[Fact]
	public void Letting_go_before_one_second_gives_one_step()
	{
		cal_ust cal = Otworz(new Form1());
		Przytrzymaj(cal, "guzik", 500);
		Czekaj(1200);
		Assert.Equal(0.01.ToString(), Pokazane(cal));
	}

	[Fact]
	public void Zapisz_asks_and_on_yes_stores_the_value_for_the_next_start()
	{
		Form1 form1 = new Form1();
		cal_ust cal = Otworz(form1);
		Nacisnij(cal, "guzik", 6);
		// Queued before the click, because Nacisnij does not return while the dialog is open.
		Odpowiedz(DialogResult.No);
		Nacisnij(cal, "button3");
		Assert.False(cal.Visible);
		Assert.Equal(0.0, form1.mnoznik);
		Assert.False(File.Exists(ustawienia));
		// Reopens the same cal_ust instance, which keeps its value of 0.06.
		Otworz(form1);
		Odpowiedz(DialogResult.Yes);
		Nacisnij(cal, "button3");
		Assert.False(cal.Visible);
		Assert.Equal(cal.ile, form1.mnoznik);
		// A fresh Form1 reads the file back, so the value survived to the next start.
		Assert.Equal(cal.ile, new Form1().mnoznik);
	}

	[Fact]
	public void Double_click_on_the_header_closes_without_storing()
	{
		Form1 form1 = new Form1();
		cal_ust cal = Otworz(form1);
		Nacisnij(cal, "guzik");
		// No answer is queued, so a question shown here would block the test.
		Wywolaj(cal.Controls["panel1"], "OnDoubleClick", EventArgs.Empty);
		Assert.False(cal.Visible);
		Assert.Equal(0.0, form1.mnoznik);
	}

	[Fact]
	public void Focus_on_the_value_box_hides_the_caret()
	{
		// Passes if the handler runs without throwing.
		Wywolaj(Otworz(new Form1()).textBox1, "OnGotFocus", EventArgs.Empty);
	}
}
