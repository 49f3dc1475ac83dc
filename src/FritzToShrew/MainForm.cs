/*
 * Converts a VPN client configuration file into a different VPN client's configuration format. The
 * user picks a source and a destination file, and the destination defaults to the source path with
 * a .vpn extension. The convert click checks both paths and then calls RealWork. RealWork collects
 * five values from the section after a line starting with "targets", fills them into a resource
 * template, writes the result and opens the destination folder in Explorer.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FritzToShrew
{
	public partial class MainForm : Form
	{
		public MainForm()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// The open dialog starts in a fixed subfolder of the roaming application-data folder, but
		/// only if that folder exists.
		/// </summary>
		void btt_selSource_Click(object sender, EventArgs e)
		{
			string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			if (!folder.EndsWith("\\"))
				folder += "\\";
			folder += "AVM\\FRITZ!Fernzugang\\";
			if (Directory.Exists(folder))
				ofdSource.InitialDirectory = folder;
			
			if (ofdSource.ShowDialog() == DialogResult.OK) {
				text_src.Text = ofdSource.FileName;
				// A default destination is filled in only while the field is empty, so a
				// destination the user already chose is kept. For example, C:\x\vpnuser.CFG
				// becomes C:\x\vpnuser.vpn because the extension check ignores case.
				if (text_dst.Text == "") {
					string dest = text_src.Text;
					if (dest.ToLowerInvariant().EndsWith(".cfg"))
						dest = dest.Substring(0, dest.Length - 4);
					dest += ".vpn";
					text_dst.Text = dest;
				}
			}
		}
		
		void btt_selDest_Click(object sender, EventArgs e)
		{
			if (sfdDest.ShowDialog() == DialogResult.OK)
				text_dst.Text = sfdDest.FileName;
		}
		
		/// <summary>
		/// Takes the text after the first '=', drops one trailing ';', and trims spaces and double
		/// quotes from both ends. For example, key = "abc"; gives abc. It returns an empty string
		/// when there is no '=' or when '=' is the first character.
		/// </summary>
		string ExtractParameter(string line)
		{
			int eqPos = line.IndexOf("=");
			string work = line;
			if (line.EndsWith(";"))
				work = line.Substring(0, line.Length - 1);
			
			string result = "";
			if (eqPos > 0) {
				int start = eqPos + 1;
				while (start < work.Length && (work[start] == ' ' || work[start] == '"'))
					start++;
				int end = work.Length - 1;
				while (end > start && (work[end] == ' ' || work[end] == '"'))
					end--;
				// When the value has only spaces or quotes, start runs past end and the length is
				// zero, so this yields an empty string.
				result = work.Substring(start, end - start + 1);
			}
			return result;
		}
		
		void btt_convert_Click(object sender, EventArgs e)
		{
			if (!File.Exists(text_src.Text)) {
				MessageBox.Show("Quelldatei existiert nicht!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			
			// destPath is everything before the last separator, and it is reused as the folder
			// shown in Explorer.
			string destPath = text_dst.Text;
			int lastSep = destPath.LastIndexOf(Path.DirectorySeparatorChar);
			if (lastSep > 0)
				destPath = destPath.Substring(0, lastSep);
			
			// A destination that is an existing directory is rejected before the check that its
			// parent directory exists.
			if (Directory.Exists(text_dst.Text)) {
				MessageBox.Show("Zieldatei: Ungültiger Pfad!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			} else if (!Directory.Exists(destPath)) {
				MessageBox.Show("Zielverzeichnis existiert nicht!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			} else {
				try {
					RealWork(destPath);
				} catch (Exception ex) {
					StringBuilder sb = new StringBuilder();
					sb.AppendLine("Es ist ein Fehler aufgetreten:");
					sb.AppendLine(ex.Message);
					sb.AppendLine();
					sb.AppendLine("StackTrace:");
					sb.AppendLine(ex.StackTrace);
					MessageBox.Show(sb.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}
		
		void RealWork(string destPath)
		{
			string remotehostname = "";
			string user_fqdn = "";
			string key = "";
			string ipaddr = "";
			string mask = "";
			
			string[] lines = File.ReadAllLines(text_src.Text);
			bool inTargets = false;
			// Only trimmed lines after the first "targets" line are read. Matching is by prefix,
			// so a later line with the same prefix overwrites an earlier value.
			for (int i = 0; i < lines.Length; i++) {
				string line = lines[i].Trim();
				if (inTargets) {
					if (line.StartsWith("remotehostname"))
						remotehostname = ExtractParameter(line);
					else if (line.StartsWith("user_fqdn"))
						user_fqdn = ExtractParameter(line);
					else if (line.StartsWith("key"))
						key = ExtractParameter(line);
					else if (line.StartsWith("ipaddr"))
						ipaddr = ExtractParameter(line);
					else if (line.StartsWith("mask"))
						mask = ExtractParameter(line);
				} else if (line.StartsWith("targets")) {
					inTargets = true;
				}
			}
			
			// If no "targets" line was found, nothing is written.
			if (!inTargets) {
				MessageBox.Show("The file does not look like a valid FritzVPN Config-File!");
				return;
			}
			
			// Only the pre-shared key is Base64-encoded, using the system default code page. Any
			// value that was never found is replaced with an empty string.
			byte[] keyBytes = Encoding.Default.GetBytes(key);
			string keyBase64 = Convert.ToBase64String(keyBytes);
			
			string output = FritzToShrew.Properties.Resources.template;
			output = output.Replace("##remotehostname##", remotehostname);
			output = output.Replace("##user_fqdn##", user_fqdn);
			output = output.Replace("##presharedkey##", keyBase64);
			output = output.Replace("##ipaddr##", ipaddr);
			output = output.Replace("##mask##", mask);
			
			StringBuilder sb;
			if (File.Exists(text_dst.Text)) {
				sb = new StringBuilder();
				sb.AppendLine("Die Datei '" + text_dst.Text + "' existiert bereits!");
				sb.AppendLine("Soll die Datei überschrieben werden?");
				// An existing destination file is overwritten only when the user answers Yes.
				if (MessageBox.Show(sb.ToString(), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
					return;
			}
			
			File.WriteAllText(text_dst.Text, output);
			
			sb = new StringBuilder();
			sb.AppendLine("ShrewVPN Konfigurationsdatei wurde geschrieben.");
			sb.AppendLine("Nach Klick auf OK sollte sich der Ordner mit der Konfigurationsdatei öffnen...");
			MessageBox.Show(sb.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			
			// The quotes keep a folder path containing spaces together as one argument.
			Process.Start("explorer", "\"" + destPath + "\"");
		}
	}
}
