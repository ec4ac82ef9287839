/*
 * Shows an about screen: a picture from the form's resources at the top, and an HTML viewer below
 * it that gets a fixed block of markup when the form loads. InitializeComponent places both
 * controls and leaves the viewer's Source empty. The Load handler is the only code that sets
 * content, so the viewer stays blank until the form has loaded.
 */
using System;
using OpenNETCF.Win32;
using OpenNETCF.Windows.Forms;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Resources;

namespace CysaTia.NeoRegEdit
{
	/// <summary>
	/// Summary description for frmAbout.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		/// <summary>
		/// Viewer for the lower band of the form (y 136, 240 by 128); its Source is replaced in
		/// frmAbout_Load.
		/// </summary>
		private OpenNETCF.Windows.Forms.HTMLViewer txtHtml;
		/// <summary>
		/// The picture is read from the resource entry "pictureBox1.Image" and placed at y -8, so
		/// its top 8 pixels sit above the client area.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox1;

		/// <summary>
		/// Only builds the controls; nothing is shown in the viewer until Load runs.
		/// </summary>
		public frmAbout()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			 // The form keeps no resources of its own beyond its controls, so only the base
			 // disposal runs.
			 base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAbout));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.txtHtml = new OpenNETCF.Windows.Forms.HTMLViewer();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(40, -8);
			this.pictureBox1.Size = new System.Drawing.Size(152, 144);
			// 
			// txtHtml
			// 
			this.txtHtml.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtHtml.Location = new System.Drawing.Point(0, 136);
			this.txtHtml.Size = new System.Drawing.Size(240, 128);
			this.txtHtml.Source = "";
			this.txtHtml.Text = "htmlViewer1";
			this.txtHtml.Url = "";
			// 
			// frmAbout
			// 
			this.Controls.Add(this.txtHtml);
			this.Controls.Add(this.pictureBox1);
			this.Text = "frmAbout";
			this.Load += new System.EventHandler(this.frmAbout_Load);

		}
		#endregion
		/// <summary>
		/// Builds the markup once per load and hands it to the viewer in one assignment.
		/// </summary>
		private void frmAbout_Load(object sender, System.EventArgs e)
		{
			// The four appended literals split mid-token, for example one ends with "0" and the
			// next starts with "pt", so they form valid markup only when joined in this order.
			StringBuilder sbHtml = new StringBuilder();
			sbHtml.Append("<P class=MsoNormal style=\"MARGIN: 0in 0in 0pt\"><SPAN style=\"mso-tab-count: 1\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; </SPAN></P><TABLE class=MsoTableGrid style=\"BORDER-RIGHT: medium none; BORDER-TOP: medium none; BORDER-LEFT: medium none; BORDER-BOTTOM: medium none; BORDER-COLLAPSE: collapse; mso-border-alt: solid windowtext .5pt; mso-yfti-tbllook: 480; mso-padding-alt: 0in 5.4pt 0in 5.4pt; mso-border-insideh: .5pt solid windowtext; mso-border-insidev: .5pt solid windowtext\" cellSpacing=0 cellPadding=0 border=1><TBODY><TR style=\"mso-yfti-irow: 0; mso-yfti-firstrow: yes\"><TD style=\"BORDER-RIGHT: windowtext 1pt solid; PADDING-RIGHT: 5.4pt; BORDER-TOP: windowtext 1pt solid; PADDING-LEFT: 5.4pt; PADDING-BOTTOM: 0in; BORDER-LEFT: windowtext 1pt solid; WIDTH: 2.45in; PADDING-TOP: 0in; BORDER-BOTTOM: windowtext 1pt solid; BACKGROUND-COLOR: transparent; mso-border-alt: solid windowtext .5pt\" vAlign=top width=235><P class=MsoNormal style=\"MARGIN: 0in 0in 0");
			sbHtml.Append("pt; TEXT-ALIGN: center\" align=center><?xml:namespace prefix = v ns = \"urn:schemas-microsoft-com:vml\" /><v:shapetype id=_x0000_t75 stroked=\"f\" filled=\"f\" path=\"m@4@5l@4@11@9@11@9@5xe\" o:preferrelative=\"t\" o:spt=\"75\" coordsize=\"21600,21600\"><v:stroke joinstyle=\"miter\"></v:stroke><v:formulas><v:f eqn=\"if lineDrawn pixelLineWidth 0\"></v:f><v:f eqn=\"sum @0 1 0\"></v:f><v:f eqn=\"sum 0 0 @1\"></v:f><v:f eqn=\"prod @2 1 2\"></v:f><v:f eqn=\"prod @3 21600 pixelWidth\"></v:f><v:f eqn=\"prod @3 21600 pixelHeight\"></v:f><v:f eqn=\"sum @0 0 1\"></v:f><v:f eqn=\"prod @6 1 2\"></v:f><v:f eqn=\"prod @7 21600 pixelWidth\"></v:f><v:f eqn=\"sum @8 21600 0\"></v:f><v:f eqn=\"prod @7 21600 pixelHeight\"></v:f><v:f eqn=\"sum @10 21600 0\"></v:f></v:formulas><v:path o:connecttype=\"rect\" gradientshapeok=\"t\" o:extrusionok=\"f\"></v:path><?xml:namespace prefix = o ns = \"urn:schemas-microsoft-com:office:office\" /><o:lock aspectratio=\"t\" v:ext=\"edit\"></o:lock></v:shapetype>&nbsp;</");
			sbHtml.Append("P><P class=MsoNormal style=\"MARGIN: 0in 0in 0pt; TEXT-ALIGN: center\" align=center><a href=\'www.cysatia.example\'>www.CysaTia.example</a></P></TD></TR><TR style=\"mso-yfti-irow: 1; mso-yfti-lastrow: yes\"><TD style=\"BORDER-RIGHT: windowtext 1pt solid; PADDING-RIGHT: 5.4pt; BORDER-TOP: #ece9d8; PADDING-LEFT: 5.4pt; PADDING-BOTTOM: 0in; BORDER-LEFT: windowtext 1pt solid; WIDTH: 2.45in; PADDING-TOP: 0in; BORDER-BOTTOM: windowtext 1pt solid; BACKGROUND-COLOR: transparent; mso-border-alt: solid windowtext .5pt; mso-border-top-alt: solid windowtext .5pt\" vAlign=top width=235><P class=MsoNormal style=\"MARGIN: 0in 0in 0pt\"><FONT face=Arial><SPAN class=labelblack1><SPAN style=\"FONT-SIZE: 9pt\">CysaTia is a technology company based in <?xml:namespace prefix = st1 ns = \"urn:schemas-microsoft-com:office:smarttags\" /><st1:place w:st=\"on\"><st1:City w:st=\"on\">Anytown</st1:City>, <st1:State w:st=\"on\">Example State</st1:State></st1:place>. Our operations started in 2004. Since then we have expanded from custom ");
			sbHtml.Append("software design to include web applications, website design, hosting and IT consulting. CysaTia was founded by Alex Doe and Sam Roe. Together they head the company today as the CEO and CTO. At CysaTia, we strive to lead the technology industry by supplying high quality and innovative solutions for the organizations which we serve. We translate today’s most advanced technologies into a valuable and cost efficient product for our customers.</SPAN></SPAN><o:p></o:p></FONT></P></TD></TR></TBODY></TABLE><P class=MsoNormal style=\"MARGIN: 0in 0in 0pt\"><o:p>&nbsp;</o:p></P>");
			// The markup itself goes into Source, replacing the designer's empty string, while Url
			// stays empty.
			txtHtml.Source = sbHtml.ToString();
		}
	}
}
