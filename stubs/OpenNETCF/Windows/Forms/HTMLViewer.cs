// Plain stand-in for the OpenNETCF library's HTMLViewer, the device's HTML control. It renders
// nothing: it shows the text of the HTML given to Source, without its markup, in a read-only box.
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace OpenNETCF.Windows.Forms
{
	public class HTMLViewer : TextBox
	{
		private string source = "";
		private string url = "";

		public HTMLViewer()
		{
			this.Multiline = true;
			this.ReadOnly = true;
			this.ScrollBars = ScrollBars.Vertical;
		}

		/// <summary>
		/// The HTML to show. Line and paragraph breaks become new lines, other tags are dropped
		/// and entities decoded.
		/// </summary>
		public string Source
		{
			get { return source; }
			set
			{
				source = value;
				string text = Regex.Replace(value, "<(br|/p)\\b[^>]*>", "\r\n", RegexOptions.IgnoreCase);
				this.Text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
			}
		}

		public string Url
		{
			get { return url; }
			set { url = value; }
		}
	}
}
