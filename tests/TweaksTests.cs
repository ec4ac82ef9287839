/*
 * These tests create the Tweaks pager and the About box directly and press their handlers by
 * reflection. txtCount holds the current page number, and the tip's text is read from an
 * HTMLViewer, whose Text holds the HTML without markup. Pages are reached by pressing Next from
 * page 1. Message boxes from btnImplement_Click are collected through Ui.Run. Before a tip is
 * applied, the registry keys it writes into are created under HKEY_LOCAL_MACHINE or
 * HKEY_CURRENT_USER, and they are read back afterwards.
 */
using OpenNETCF.Windows.Forms;
using Xunit;

namespace CysaTia.NeoRegEdit.Tests
{
	/// <summary>
	/// The tips pager, Tweak It and the About box, through the forms' own handlers.
	/// </summary>
	public class TweaksTests
	{
		/// <summary>
		/// The pager's current page number as text.
		/// </summary>
		static string Page(Tweaks tweaks)
		{
			return Ui.Get<System.Windows.Forms.TextBox>(tweaks, "txtCount").Text;
		}

		static string Shown(object form, string viewer)
		{
			return Ui.Get<HTMLViewer>(form, viewer).Text;
		}

		[Fact]
		public void PagerWrapsBothWaysAndShowsEachTip()
		{
			using (Tweaks tweaks = new Tweaks())
			{
				// A new pager starts on page 1.
				Assert.Contains("system policy", Shown(tweaks, "txtTweak"));
				Ui.Click(tweaks, "btnPrevious_Click");
				// Previous from page 1 wraps to the last page, 27, and Next from 27 wraps back to
				// 1.
				Assert.Equal("27", Page(tweaks));
				Assert.Contains("User Agent", Shown(tweaks, "txtTweak"));
				Ui.Click(tweaks, "btnNext_Click");
				Assert.Equal("1", Page(tweaks));
				Assert.Contains("Start > Settings > System tab", Shown(tweaks, "txtTweak"));
			}
		}

		[Fact]
		public void PageFifteenShowsItsTip()
		{
			using (Tweaks tweaks = new Tweaks())
			{
				// Fourteen Next clicks from page 1 reach page 15.
				for (int i = 1; i < 15; i++)
					Ui.Click(tweaks, "btnNext_Click");
				Assert.Equal("15", Page(tweaks));
				Assert.Contains("default input method", Shown(tweaks, "txtTweak"));
				// Tip 15 writes nothing; implementing it only shows a box.
				Assert.Contains("Must be done Manually", Ui.Run(() => Ui.Click(tweaks, "btnImplement_Click")));
			}
		}

		/// <summary>
		/// Tip 4 writes HKEY_LOCAL_MACHINE\SYSTEM\GWE\Menu "AniType" when the key is there, and
		/// shows its error box and writes nothing when it is not.
		/// </summary>
		[Theory]
		[InlineData(true, "Registry Tweak Added")]
		[InlineData(false, "Error Adding Tweak")]
		public void TweakItWritesWhereItsKeyIs(bool keyPresent, string box)
		{
			// Starts from a missing key; the key is then created only for the case where it must
			// be present.
			Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree("system\\gwe\\menu", false);
			if (keyPresent)
				Microsoft.Win32.Registry.LocalMachine.CreateSubKey("system\\gwe\\menu").Close();
			using (Tweaks tweaks = new Tweaks())
			{
				// Three Next clicks reach page 4.
				for (int i = 1; i < 4; i++)
					Ui.Click(tweaks, "btnNext_Click");
				Assert.Equal(new[] { box }, Ui.Run(() => Ui.Click(tweaks, "btnImplement_Click")));
			}
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("system\\gwe\\menu");
			// The written data is the integer 0; with no key there is nothing to read, so null is
			// expected.
			Assert.Equal(keyPresent ? (object)0 : null, key == null ? null : key.GetValue("AniType"));
		}

		/// <summary>
		/// Tip 1 renames a value with its data, tip 21 moves every cache path, tip 26 shows script
		/// errors and tip 27 writes the User Agent key.
		/// </summary>
		[Fact]
		public void TweakItWritesWhatItsTipSays()
		{
			Microsoft.Win32.RegistryKey machine = Microsoft.Win32.Registry.LocalMachine;
			string settings = "software\\microsoft\\windows\\currentversion\\internet settings\\";
			machine.CreateSubKey("controlpanel\\adminpassword").SetValue("Redirect", "applet");
			machine.CreateSubKey(settings + "cache\\content");
			machine.CreateSubKey(settings + "cache\\paths").SetValue("Directory", @"\Windows\Temporary Internet Files\");
			// Four cache path subkeys, path1 to path4, each with its own CachePath under the old
			// folder.
			for (int i = 1; i <= 4; i++)
				machine.CreateSubKey(settings + "cache\\paths\\path" + i).SetValue("CachePath", @"\Windows\Temporary Internet Files\cache" + i);
			machine.CreateSubKey(settings + "user agent");
			Microsoft.Win32.Registry.CurrentUser.CreateSubKey("software\\microsoft\\internet explorer\\main");
			using (Tweaks tweaks = new Tweaks())
			{
				foreach (string tip in new[] { "1", "21", "26", "27" })
				{
					// The tips are visited in rising order, so Next never needs to wrap.
					while (Page(tweaks) != tip)
						Ui.Click(tweaks, "btnNext_Click");
					Assert.Equal(new[] { "Registry Tweak Added" }, Ui.Run(() => Ui.Click(tweaks, "btnImplement_Click")));
				}
			}
			// The value's only name is now "xRedirect", and it keeps the old data.
			Assert.Equal(new[] { "xRedirect" }, machine.OpenSubKey("controlpanel\\adminpassword").GetValueNames());
			Assert.Equal("applet", machine.OpenSubKey("controlpanel\\adminpassword").GetValue("xRedirect"));
			// Directory is rewritten under the storage card without its trailing backslash, while
			// path4 keeps its own "cache4" ending.
			Assert.Equal(@"\Storage Card\Temporary Internet Files", machine.OpenSubKey(settings + "cache\\paths").GetValue("Directory"));
			Assert.Equal(@"\Storage Card\Temporary Internet Files\cache4", machine.OpenSubKey(settings + "cache\\paths\\path4").GetValue("CachePath"));
			Assert.Equal(1, Microsoft.Win32.Registry.CurrentUser.OpenSubKey("software\\microsoft\\internet explorer\\main").GetValue("ShowScriptErrors"));
			Microsoft.Win32.RegistryKey agent = machine.OpenSubKey(settings + "user agent");
			// The user agent's default value, Version and Platform are all written.
			Assert.Equal(new object[] { "Mozilla/4.0", "MSIE 5.5", "Windows NT 5.0" }, new[] { agent.GetValue(""), agent.GetValue("Version"), agent.GetValue("Platform") });
		}

		[Fact]
		public void AboutShowsItsPictureAndText()
		{
			using (frmAbout about = new frmAbout())
			{
				about.Show();
				Assert.NotNull(Ui.Get<System.Windows.Forms.PictureBox>(about, "pictureBox1").Image);
				Assert.Contains("CysaTia is a technology company", Shown(about, "txtHtml"));
				// No markup reaches the shown text.
				Assert.DoesNotContain("<", Shown(about, "txtHtml"));
			}
		}
	}
}
