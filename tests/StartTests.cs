using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CysaTia.NeoRegEdit.Tests
{
	public class StartTests
	{
		/// <summary>
		/// Unregistered, with or without an owner name: the four roots, "Register" under About
		/// and the welcome screen.
		/// </summary>
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void StartShowsRootsAndNagsWhileUnregistered(bool ownerStored)
		{
			Ui.Owner(ownerStored);

			System.Collections.Generic.List<string> seen;
			using (frmMain main = Ui.Start(out seen))
			{
				TreeView tree = Ui.Get<TreeView>(main, "tvMain");
				Assert.Equal(new[] { "\\HKEY_CLASSES_ROOT", "\\HKEY_CURRENT_USER", "\\HKEY_LOCAL_MACHINE", "\\HKEY_USERS" },
					tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
				MenuItem about = Ui.Get<MenuItem>(main, "mniAbout");
				Assert.Equal(new[] { "Register" }, about.MenuItems.Cast<MenuItem>().Select(m => m.Text));
				Assert.Contains("Welcome", seen);
			}
		}
	}
}
