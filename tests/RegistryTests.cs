/*
 * Each test makes a fresh key under HKEY_CURRENT_USER\software\neotest with Ui.Key and fills it
 * before starting the main window. It then walks the tree to that key with Ui.SelectKey and clicks
 * a menu handler inside Ui.Run, whose answer callbacks fill in the dialog that opens and press
 * Save or Delete. The assertions check the registry, reopened through Ui.Open, and the texts of
 * the affected tree nodes. Ui.Run returns, in opening order, the title of each dialog and the text
 * of each message box.
 */
using System.Windows.Forms;
using Xunit;

namespace CysaTia.NeoRegEdit.Tests
{
	/// <summary>
	/// Browsing and editing the registry through the main window's handlers and the dialogs they open.
	/// </summary>
	public class RegistryTests
	{
		[Fact]
		public void BrowseListsSubkeysAndValuesOnce()
		{
			// Ui.Key first deletes any tree left by an earlier run, so the key starts with no
			// subkeys or values.
			Microsoft.Win32.RegistryKey key = Ui.Key("browse");
			key.CreateSubKey("sub");
			key.SetValue("name", "text");
			// A binary value is shown as hex pairs, each followed by a space: { 0x0A, 0xFF }
			// becomes "0A FF ", trailing space included.
			key.SetValue("data", new byte[] { 0x0A, 0xFF });
			using (frmMain main = Ui.Start())
			{
				TreeNode node = Ui.SelectKey(main, "browse");
				// The subkey is expected before the values.
				Assert.Equal(new[] { "sub", "data - 0A FF ", "name - text" }, Ui.Texts(node));
				Assert.True(Ui.Get<MenuItem>(main, "miAddValue").Enabled);

				// Selecting the parent and then the key again must not list its children a second
				// time; the count stays at one subkey and two values.
				Ui.SelectKey(main);
				Ui.SelectKey(main, "browse");
				Assert.Equal(3, node.Nodes.Count);
			}
		}

		/// <summary>
		/// A string, a DWORD and a binary value each keep their type.
		/// </summary>
		[Theory]
		[InlineData("old", "old", "new", "new", "name - new")]
		[InlineData(5, "5", "7", 7, "name - 7")]
		[InlineData(new byte[] { 1, 0xAB }, "01 AB ", "01 CD", new byte[] { 1, 0xCD }, "name - 01 CD ")]
		public void EditValueShowsItAndSavesTheNewText(object stored, string shown, string typed, object saved, string text)
		{
			Microsoft.Win32.RegistryKey key = Ui.Key("edit");
			key.SetValue("name", stored);
			using (frmMain main = Ui.Start())
			{
				// A value node's text is its name, " - " and the data as shown, so the node is
				// found by that text.
				TreeNode node = Ui.SelectKey(main, "edit", "name - " + shown);
				string old = null;
				// The one answer goes to the edit dialog, which reads the shown data before typing
				// over it.
				var seen = Ui.Run(() => Ui.Click(main, "miEdit_Click"), form =>
				{
					old = Ui.Get<TextBox>(form, "txtValue").Text;
					Ui.Get<TextBox>(form, "txtValue").Text = typed;
					Ui.Click(form, "btnSave_Click");
				});
				Assert.Equal(shown, old);
				// Contains, because seen also holds the dialog's title.
				Assert.Contains("Key Was Edited", seen);
				// The typed text is saved in the stored type: "7" becomes the integer 7 for a
				// DWORD, and "01 CD" becomes two bytes.
				Assert.Equal(saved, Ui.Open("edit").GetValue("name"));
				Assert.Equal(text, node.Text);
			}
		}

		[Fact]
		public void AValueThatCannotBeSavedShowsTheError()
		{
			// A DWORD, so text that is not a number cannot be saved as it.
			Ui.Key("bad").SetValue("name", 5);
			using (frmMain main = Ui.Start())
			{
				Ui.SelectKey(main, "bad", "name - 5");
				var seen = Ui.Run(() => Ui.Click(main, "miEdit_Click"), form =>
				{
					Ui.Get<TextBox>(form, "txtValue").Text = "five";
					Ui.Click(form, "btnSave_Click");
					// The dialog stays open after the failed save, so the answer closes it;
					// otherwise Ui.Run would close it only after 500 ticks of 20 ms, which is ten
					// seconds.
					form.Close();
				});
				Assert.Equal(new[] { "Edit Registry Value", "Error Saving Key" }, seen);
				Assert.Equal(5, Ui.Open("bad").GetValue("name"));
			}
		}

		/// <summary>
		/// Delete where the value, or its whole key, went away after browsing: the node goes, and
		/// the key's default value stays.
		/// </summary>
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void DeletingAValueThatIsGoneRemovesItsNode(bool keyGone)
		{
			Microsoft.Win32.RegistryKey key = Ui.Key("gone");
			// The empty name sets the key's default value, which is listed as " - keep".
			key.SetValue("", "keep");
			key.SetValue("name", "old");
			using (frmMain main = Ui.Start())
			{
				TreeNode parent = Ui.SelectKey(main, "gone", "name - old").Parent;
				// The registry changes after the tree has listed the value, so the node is still
				// there to delete.
				if (keyGone)
					Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("software\\neotest\\gone");
				else
					Microsoft.Win32.Registry.CurrentUser.OpenSubKey("software\\neotest\\gone", true).DeleteValue("name");
				Assert.Equal(new[] { "Edit Registry Value", "Key Was Deleted" },
					Ui.Run(() => Ui.Click(main, "miEdit_Click"), form => Ui.Click(form, "btnDelete_Click")));
				Assert.Equal(new[] { " - keep" }, Ui.Texts(parent));
				// With the whole key gone, Ui.Open returns null; otherwise the default value must
				// still read "keep".
				Assert.Equal(keyGone ? null : "keep", keyGone ? Ui.Open("gone") : Ui.Open("gone").GetValue(""));
			}
		}

		[Fact]
		public void SelectingAKeyThatIsGoneLeavesTheTreeDrawing()
		{
			Ui.Key("lost");
			Ui.Key("shown").CreateSubKey("sub");
			using (frmMain main = Ui.Start())
			{
				// Expanding neotest lists "lost" before it is deleted.
				Ui.SelectKey(main);
				Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("software\\neotest\\lost");
				// Selecting a node whose key no longer exists must not stop the tree from drawing;
				// a child of "shown" is still visible afterwards.
				Ui.SelectKey(main, "lost");
				Assert.True(Ui.SelectKey(main, "shown").Nodes[0].IsVisible);
			}
		}

		[Fact]
		public void DeleteValueRemovesItAndItsNode()
		{
			Microsoft.Win32.RegistryKey key = Ui.Key("delvalue");
			key.SetValue("name", "old");
			using (frmMain main = Ui.Start())
			{
				TreeNode node = Ui.SelectKey(main, "delvalue", "name - old");
				TreeNode parent = node.Parent;
				Ui.Run(() => Ui.Click(main, "miEdit_Click"), form => Ui.Click(form, "btnDelete_Click"));
				// Both the registry value and the tree node are gone.
				Assert.Empty(Ui.Open("delvalue").GetValueNames());
				Assert.Empty(Ui.Texts(parent));
			}
		}

		[Fact]
		public void AddValueWritesItAndAddsItsNode()
		{
			Ui.Key("addvalue");
			using (frmMain main = Ui.Start())
			{
				TreeNode node = Ui.SelectKey(main, "addvalue");
				Ui.Run(() => Ui.Click(main, "miAddValue_Click"), form =>
				{
					Ui.Get<TextBox>(form, "txtKey").Text = "added";
					Ui.Get<TextBox>(form, "txtValue").Text = "text";
					Ui.Click(form, "btnSave_Click");
				});
				Assert.Equal("text", Ui.Open("addvalue").GetValue("added"));
				Assert.Equal(new[] { "added - text" }, Ui.Texts(node));
			}
		}

		[Fact]
		public void AddFolderCreatesTheSubkeyAndItsNode()
		{
			Ui.Key("addfolder");
			using (frmMain main = Ui.Start())
			{
				TreeNode node = Ui.SelectKey(main, "addfolder");
				Ui.Run(() => Ui.Click(main, "miAddFolder_Click"), form =>
				{
					Ui.Get<TextBox>(form, "txtFolder").Text = "made";
					Ui.Click(form, "btnSave_Click");
				});
				Assert.Equal(new[] { "made" }, Ui.Open("addfolder").GetSubKeyNames());
				Assert.Equal(new[] { "made" }, Ui.Texts(node));
			}
		}

		[Fact]
		public void EmptyNamesAreRefusedAndNothingIsWritten()
		{
			Ui.Key("empty");
			using (frmMain main = Ui.Start())
			{
				TreeNode node = Ui.SelectKey(main, "empty");
				// txtKey is left empty; each answer closes its dialog because a refused save
				// leaves it open.
				var value = Ui.Run(() => Ui.Click(main, "miAddValue_Click"), form =>
				{
					Ui.Get<TextBox>(form, "txtValue").Text = "text";
					Ui.Click(form, "btnSave_Click");
					form.Close();
				});
				var folder = Ui.Run(() => Ui.Click(main, "miAddFolder_Click"), form =>
				{
					Ui.Click(form, "btnSave_Click");
					form.Close();
				});
				Assert.Contains("Please enter a value for the registry key", value);
				Assert.Contains("Please enter the folder name.", folder);
				Assert.Empty(Ui.Open("empty").GetValueNames());
				Assert.Empty(Ui.Open("empty").GetSubKeyNames());
				// Neither refused save adds a node.
				Assert.Empty(Ui.Texts(node));
			}
		}

		[Fact]
		public void RenameFolderMovesTheWholeSubtree()
		{
			Microsoft.Win32.RegistryKey key = Ui.Key("rename");
			// "old" holds a value and a subkey with its own binary value, so the rename must copy
			// the whole subtree.
			Microsoft.Win32.RegistryKey old = key.CreateSubKey("old");
			old.SetValue("v", "2");
			old.CreateSubKey("inner").SetValue("x", new byte[] { 1 });
			using (frmMain main = Ui.Start())
			{
				Ui.SelectKey(main, "rename", "old");
				// Saved under its own name, the folder stays as it is.
				Ui.Run(() => Ui.Click(main, "miEditFolder_Click"), form => Ui.Click(form, "btnSave_Click"));
				Assert.Equal("2", Ui.Open("rename\\old").GetValue("v"));
				Ui.Run(() => Ui.Click(main, "miEditFolder_Click"), form =>
				{
					Ui.Get<TextBox>(form, "txtFolder").Text = "new";
					Ui.Click(form, "btnSave_Click");
				});
				// Only "new" remains under "rename"; "old" is removed.
				Assert.Equal(new[] { "new" }, Ui.Open("rename").GetSubKeyNames());
				Assert.Equal("2", Ui.Open("rename\\new").GetValue("v"));
				Assert.Equal(new byte[] { 1 }, Ui.Open("rename\\new\\inner").GetValue("x"));
				Assert.Equal(new[] { "new" }, Ui.Texts(Ui.SelectKey(main, "rename")));
			}
		}

		[Fact]
		public void DeleteFolderRemovesItWithItsSubkeys()
		{
			Microsoft.Win32.RegistryKey key = Ui.Key("delfolder");
			// A nested path creates both levels, so the delete must remove a key that still has a
			// subkey.
			key.CreateSubKey("gone\\inner");
			using (frmMain main = Ui.Start())
			{
				TreeNode node = Ui.SelectKey(main, "delfolder", "gone");
				TreeNode parent = node.Parent;
				Ui.Run(() => Ui.Click(main, "miEditFolder_Click"), form => Ui.Click(form, "btnDelete_Click"));
				Assert.Empty(Ui.Open("delfolder").GetSubKeyNames());
				Assert.Empty(Ui.Texts(parent));
			}
		}
	}
}
