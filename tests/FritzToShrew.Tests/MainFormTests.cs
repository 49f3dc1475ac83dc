/*
 * Tests that drive MainForm through its buttons, the way a user would, and check the fields, the
 * written ShrewVPN file and the message-box texts. Each test gets a fresh, visible form and a
 * freshly emptied temp folder, in which its input files are written. Click runs a timer that
 * answers every dialog opened by a button, in order, from a list of answers, while Convert fills
 * both path fields first. Parallel runs are disabled because all tests share one folder on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FritzToShrew.Tests
{
	/// <summary>
	/// xUnit creates a new instance for each test, so the constructor and Dispose bracket every
	/// single test.
	/// </summary>
	public class MainFormTests : IDisposable
	{
		readonly MainForm form = new MainForm();
		// One folder for every test, made anew each time: Mono's file dialog remembers the last folder
		// and hangs when it no longer exists.
		readonly string dir = Path.Combine(Path.GetTempPath(), "FritzToShrew.Tests");
		
		const string Cfg = @"version {
	phase1ss = ""all/all/all"";
}
targets {
	type = user;
	remotehostname = ""ann.myfritz.net"";
	localid {
		user_fqdn = ""ann@example.com"";
	}
	keytype = pskey;
	key = ""geheim123"";
	phase2localid {
		ipaddr = 0.0.0.0;
	}
	phase2remoteid {
		ipnet {
			ipaddr = 192.168.178.0;
			mask = 255.255.255.0;
		}
	}
}
";
		
		public MainFormTests()
		{
			// Leftover files from an earlier test would otherwise change results, for example by
			// triggering the overwrite question.
			if (Directory.Exists(dir))
				Directory.Delete(dir, true);
			Directory.CreateDirectory(dir);
			// Showing the form puts it in Application.OpenForms, where Click tells it apart from
			// dialogs.
			form.Show();
		}
		
		public void Dispose()
		{
			form.Close();
		}
		
		T Find<T>(string name) where T : Control
		{
			// Searches nested controls too; indexing the result throws when no control has that
			// name.
			return (T)form.Controls.Find(name, true)[0];
		}
		
		/// <summary>Clicks a button of the form and answers each dialog that opens, in turn: a file
		/// dialog with the next answer as its file name, a message box with the next answer as its
		/// DialogResult, or OK. Returns the texts of the message boxes.</summary>
		List<string> Click(string button, params string[] answers)
		{
			// Answers are used in the order the dialogs appear; once they run out, each further
			// dialog gets "OK".
			Queue<string> queue = new Queue<string>(answers);
			List<string> messages = new List<string>();
			HashSet<Form> answered = new HashSet<Form>();
			// A Windows Forms timer ticks on the UI thread, also inside a modal dialog's own
			// message loop, so it can answer while PerformClick below is still blocked.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate {
				Form dialog = null;
				// The last visible form other than the main window is taken as the current dialog.
				foreach (Form open in Application.OpenForms)
					if (open != form && open.Visible)
						dialog = open;
				if (dialog == null)
					return;
				if (!answered.Add(dialog)) {
					// still open after its answer: close it, so that a broken job fails instead of hanging
					dialog.Close();
					return;
				}
				string answer = queue.Count > 0 ? queue.Dequeue() : "OK";
				// Forms that have this private field are treated as message boxes; any other form
				// is treated as a file dialog.
				FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (text != null) {
					messages.Add((string)text.GetValue(dialog));
					// For example, the answer "No" closes a message box with DialogResult.No.
					dialog.DialogResult = (DialogResult)Enum.Parse(typeof(DialogResult), answer);
				} else {
					// The editable combo box of the file dialog takes the file name.
					foreach (Control c in dialog.Controls)
						if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
							c.Text = answer;
					// Queued with BeginInvoke, so the accept click runs only after this tick
					// handler has returned.
					dialog.BeginInvoke((MethodInvoker)((Button)dialog.AcceptButton).PerformClick);
				}
			};
			timer.Start();
			Find<Button>(button).PerformClick();
			// Reached only after the button's handler has returned and every dialog it opened has
			// closed.
			timer.Dispose();
			return messages;
		}
		
		string Write(string name, string content)
		{
			string path = Path.Combine(dir, name);
			File.WriteAllText(path, content);
			return path;
		}
		
		[Fact]
		public void StartShowsWindowWithIconLogoFieldsAndButtons()
		{
			Assert.True(form.Visible);
			Assert.Equal("FritzToShrew 1.0", form.Text);
			Assert.NotNull(form.Icon);
			Assert.Equal(48, Find<PictureBox>("pictureBox1").Image.Width);
			Assert.Equal("Konvertieren!", Find<Button>("btt_convert").Text);
			Assert.Equal("", Find<TextBox>("text_src").Text + Find<TextBox>("text_dst").Text);
		}
		
		[Fact]
		public void SelectSourceFillsSourceAndSuggestsTargetOnlyWhenEmpty()
		{
			string src = Write("vpnuser_ann.cfg", Cfg);
			Click("btt_selSource", src);
			Assert.Equal(src, Find<TextBox>("text_src").Text);
			// The suggestion keeps the source folder and changes ".cfg" to ".vpn"; the second
			// selection leaves it alone because the target field is no longer empty.
			Assert.Equal(Path.Combine(dir, "vpnuser_ann.vpn"), Find<TextBox>("text_dst").Text);
			
			string other = Write("vpnuser_bob.cfg", Cfg);
			Click("btt_selSource", other);
			Assert.Equal(other, Find<TextBox>("text_src").Text);
			Assert.Equal(Path.Combine(dir, "vpnuser_ann.vpn"), Find<TextBox>("text_dst").Text);
		}
		
		[Fact]
		public void SelectTargetFillsTargetField()
		{
			string dst = Path.Combine(dir, "ann.vpn");
			Click("btt_selDest", dst);
			Assert.Equal(dst, Find<TextBox>("text_dst").Text);
		}
		
		List<string> Convert(string src, string dst, params string[] answers)
		{
			Find<TextBox>("text_src").Text = src;
			Find<TextBox>("text_dst").Text = dst;
			return Click("btt_convert", answers);
		}
		
		[Fact]
		public void ConvertWritesShrewFileAndOpensFolder()
		{
			string dst = Path.Combine(dir, "ann.vpn");
			List<string> messages = Convert(Write("vpnuser_ann.cfg", Cfg), dst);
			string vpn = File.ReadAllText(dst);
			Assert.Contains("s:network-host:ann.myfritz.net", vpn);
			Assert.Contains("s:ident-client-data:ann@example.com", vpn);
			// The pre-shared key is written as Base64 of its UTF-8 bytes.
			Assert.Contains("b:auth-mutual-psk:" + System.Convert.ToBase64String(Encoding.UTF8.GetBytes("geheim123")), vpn);
			Assert.Contains("s:policy-list-include:192.168.178.0 / 255.255.255.0", vpn);
			Assert.DoesNotContain("##", vpn);
			Assert.Single(messages);
			Assert.StartsWith("ShrewVPN Konfigurationsdatei wurde geschrieben.", messages[0]);
		}
		
		[Fact]
		public void ConvertRefusesBadInput()
		{
			string src = Write("vpnuser_ann.cfg", Cfg);
			Assert.Equal(new[] { "Quelldatei existiert nicht!" }, Convert(Path.Combine(dir, "vpnuser_none.cfg"), Path.Combine(dir, "ann.vpn")));
			// The target is an existing directory, not a file path.
			Assert.Equal(new[] { "Zieldatei: Ungültiger Pfad!" }, Convert(src, dir));
			Assert.Equal(new[] { "Zielverzeichnis existiert nicht!" }, Convert(src, Path.Combine(dir, "none", "ann.vpn")));
			string dst = Path.Combine(dir, "plain.vpn");
			// A file without the version and targets blocks is rejected, and no target file is
			// created.
			Assert.Equal(new[] { "The file does not look like a valid FritzVPN Config-File!" }, Convert(Write("vpnuser_plain.cfg", "remotehostname = \"x\";\n"), dst));
			Assert.False(File.Exists(dst));
		}
		
		[Fact]
		public void ConvertKeepsExistingTargetWhenOverwriteIsDenied()
		{
			string dst = Write("ann.vpn", "alt");
			// "No" answers the overwrite question, so the old content "alt" must stay.
			List<string> messages = Convert(Write("vpnuser_ann.cfg", Cfg), dst, "No");
			Assert.Single(messages);
			Assert.Contains("Soll die Datei überschrieben werden?", messages[0]);
			Assert.Equal("alt", File.ReadAllText(dst));
		}
	}
}
