/*
 * Shows the registry as a tree and lets the user change keys and values through dialogs. Each
 * node's Tag is a TagClass whose Type marks an unexpanded key (K), an expanded key (E) or a value
 * (V), and selecting a K node loads its children once. The Modify items are enabled per node type
 * and open frmEditValue or frmEditFolder, whose change events call NodeEdited or FolderEdited to
 * bring the tree in line. GetKeyToPath turns a node's tree path into an open registry key.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using OpenNETCF.Win32;

namespace CysaTia.NeoRegEdit
{
	public class frmMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TreeView tvMain;
		/// <summary>
		/// Tree images by index as used below: 0 root keys, 1 expanded keys and the selected node,
		/// 2 plain values, 3 binary values.
		/// </summary>
		private System.Windows.Forms.ImageList imgTree;
		private System.Windows.Forms.MenuItem miModify;
		private System.Windows.Forms.MenuItem miEditValue;
		private System.Windows.Forms.MenuItem miAddValue;
		private System.Windows.Forms.MenuItem miAddFolder;
		private System.Windows.Forms.MenuItem miEditFolder;
		private System.Windows.Forms.MenuItem miViewTweaks;
		private System.Windows.Forms.MenuItem mniAbout;
		private System.Windows.Forms.MainMenu mainMenu1;

		public frmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Only the four root nodes are added here; deeper levels are loaded when a key is
			// selected.
			PopulateTreeControl(this.tvMain);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.miModify = new System.Windows.Forms.MenuItem();
			this.miEditFolder = new System.Windows.Forms.MenuItem();
			this.miEditValue = new System.Windows.Forms.MenuItem();
			this.miAddFolder = new System.Windows.Forms.MenuItem();
			this.miAddValue = new System.Windows.Forms.MenuItem();
			this.miViewTweaks = new System.Windows.Forms.MenuItem();
			this.mniAbout = new System.Windows.Forms.MenuItem();
			this.tvMain = new System.Windows.Forms.TreeView();
			this.imgTree = new System.Windows.Forms.ImageList();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.miModify);
			this.mainMenu1.MenuItems.Add(this.miViewTweaks);
			this.mainMenu1.MenuItems.Add(this.mniAbout);
			// 
			// miModify
			// 
			this.miModify.MenuItems.Add(this.miEditFolder);
			this.miModify.MenuItems.Add(this.miEditValue);
			this.miModify.MenuItems.Add(this.miAddFolder);
			this.miModify.MenuItems.Add(this.miAddValue);
			this.miModify.Text = "Modify Registry";
			this.miModify.Click += new System.EventHandler(this.miEdit_Click);
			// 
			// miEditFolder
			// 
			this.miEditFolder.Enabled = false;
			this.miEditFolder.Text = "Edit Folder";
			this.miEditFolder.Click += new System.EventHandler(this.miEditFolder_Click);
			// 
			// miEditValue
			// 
			this.miEditValue.Enabled = false;
			this.miEditValue.Text = "Edit Value";
			this.miEditValue.Click += new System.EventHandler(this.miEdit_Click);
			// 
			// miAddFolder
			// 
			this.miAddFolder.Enabled = false;
			this.miAddFolder.Text = "Add Folder";
			this.miAddFolder.Click += new System.EventHandler(this.miAddFolder_Click);
			// 
			// miAddValue
			// 
			this.miAddValue.Enabled = false;
			this.miAddValue.Text = "Add Value";
			this.miAddValue.Click += new System.EventHandler(this.miAddValue_Click);
			// 
			// miViewTweaks
			// 
			this.miViewTweaks.Text = "View Tweaks";
			this.miViewTweaks.Click += new System.EventHandler(this.miViewTweaks_Click);
			// 
			// mniAbout
			// 
			this.mniAbout.Text = "About";
			this.mniAbout.Click += new System.EventHandler(this.mniAbout_Click);
			// 
			// tvMain
			// 
			this.tvMain.ImageList = this.imgTree;
			this.tvMain.SelectedImageIndex = 1;
			this.tvMain.Size = new System.Drawing.Size(240, 272);
			this.tvMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMain_AfterSelect);
			// 
			// imgTree
			// 
			this.imgTree.Images.Add((System.Drawing.Image)resources.GetObject("resource"));
			this.imgTree.Images.Add((System.Drawing.Image)resources.GetObject("resource1"));
			this.imgTree.Images.Add((System.Drawing.Image)resources.GetObject("resource2"));
			this.imgTree.Images.Add((System.Drawing.Image)resources.GetObject("resource3"));
			this.imgTree.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// frmMain
			// 
			this.Controls.Add(this.tvMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Text = "NeoRegEdit";
			this.Load += new System.EventHandler(this.frmMain_Load);

		}
		#endregion

		/// <summary>
		/// Root node text is the root key name with its leading backslash, e.g.
		/// "\\HKEY_CURRENT_USER", so every FullPath under it (default separator "\\") starts with a
		/// name GetKeyToPath recognizes.
		/// </summary>
		public void PopulateTreeControl(TreeView treeView)
		{
			treeView.BeginUpdate();
			treeView.Nodes.Add(new TreeNode(OpenNETCF.Win32.Registry.ClassesRoot.Name));
			treeView.Nodes.Add(new TreeNode(OpenNETCF.Win32.Registry.CurrentUser.Name));
			treeView.Nodes.Add(new TreeNode(OpenNETCF.Win32.Registry.LocalMachine.Name));
			treeView.Nodes.Add(new TreeNode(OpenNETCF.Win32.Registry.Users.Name));

			TagClass g;

			// Flag RootNodes for Enumeration
			foreach(TreeNode Node in treeView.Nodes)
			{
				g = new TagClass();
				g.Type = "K";
				g.FullPath = Node.FullPath;
				g.Value = Node.Text;
				Node.Tag = g;
				Node.ImageIndex = 0;
			}
			treeView.EndUpdate();
		}

		/// <summary>
		/// Appends one K node per subkey and one V node per non-null value under parentNode without
		/// clearing existing children, so a key must be loaded only once; AfterSelect ensures this
		/// by switching the type to E.
		/// </summary>
		public void PopulateTreeControl(TreeNode parentNode, OpenNETCF.Win32.RegistryKey rootKey)
		{
			//First update the nodes
			string[] subkeyNames = rootKey.GetSubKeyNames();
			foreach (string subkeyname in subkeyNames)
			{
				TreeNode Node = new TreeNode();
				Node.Text = subkeyname;
				TagClass g = new TagClass();
				g.Type = "K";
				g.Value = Node.Text;
				// The node is added before FullPath is read, because FullPath is built from its
				// ancestors' text.
				parentNode.Nodes.Add(Node);
				g.FullPath = Node.FullPath;
				Node.Tag = g;
			}

			// Second add the values
			string[] valueNames = rootKey.GetValueNames();
			foreach (string namevalue in valueNames)
			{
				object value = rootKey.GetValue(namevalue);
				if (value != null)
				{
					TreeNode Node = new TreeNode();
					// Binary values are detected by their runtime type name and shown as hex, e.g.
					// bytes {0x0A, 0xFF} become "Name - 0A FF " with a trailing space; other
					// values use ToString().
					if (value.ToString().CompareTo("System.Byte[]")==0)
					{
						byte[] bIn = (byte[])value;
						StringBuilder sb = new StringBuilder(bIn.Length);
						sb.Append(namevalue);
						sb.Append(" - ");
						foreach (byte b in bIn)
						{
							sb.Append(b.ToString("X2"));
							sb.Append(" ");
						}
						Node.Text = sb.ToString();
						Node.ImageIndex = 3;
						Node.SelectedImageIndex = 3;
					}
					else
					{
						Node.Text = namevalue + " - " + value.ToString();
						Node.ImageIndex = 2;
						Node.SelectedImageIndex = 2;
					}
					TagClass g = new TagClass();
					g.Type = "V";
					// Value keeps the bare value name, while FullPath is the node path including
					// the display text; miEdit_Click replaces it with the parent key's path before
					// editing.
					g.Value = namevalue;
					parentNode.Nodes.Add(Node);
					g.FullPath = Node.FullPath;
					Node.Tag = g;
				}
			}
		}

		/// <summary>
		/// Splits at the first backslash after index 0: "\\HKEY_CURRENT_USER\\Software\\Foo" gives
		/// the root "\\HKEY_CURRENT_USER", which picks the static root key, and "Software\\Foo",
		/// which is opened below it. A bare root path returns the shared root key itself, which
		/// Global.CloseParentKey then only flushes.
		/// </summary>
		private OpenNETCF.Win32.RegistryKey GetKeyToPath(string keyPath, bool bWriteable)
		{
			int index = 0;
			string path = null;
			OpenNETCF.Win32.RegistryKey key = null;

			// explode the path into the subparts
			index = keyPath.IndexOf('\\', 1);
			if(index != -1)
			{
				path = keyPath.Substring(index + 1);
				keyPath = keyPath.Substring(0, index);
			}

			// get the root key
			if(keyPath.CompareTo(OpenNETCF.Win32.Registry.ClassesRoot.Name) == 0)
			{
				key = OpenNETCF.Win32.Registry.ClassesRoot;
			}
			else if(keyPath.CompareTo(OpenNETCF.Win32.Registry.CurrentUser.Name) == 0)
			{
				key = OpenNETCF.Win32.Registry.CurrentUser;
			}
			else if(keyPath.CompareTo(OpenNETCF.Win32.Registry.LocalMachine.Name) == 0)
			{
				key = OpenNETCF.Win32.Registry.LocalMachine;
			}
			else if(keyPath.CompareTo(OpenNETCF.Win32.Registry.Users.Name) == 0)
			{
				key = OpenNETCF.Win32.Registry.Users;
			}

			// get the subkey if there is one
			if(path != null)
			{
				key = key.OpenSubKey(path, bWriteable);
			}

			// return what is hopefully a valid handle
			return key;
		}

		private OpenNETCF.Win32.RegistryKey GetKeyToPath(string keyPath)
		{
			return GetKeyToPath(keyPath, false);
		}

		/// <summary>
		/// All four edit items are disabled first and re-enabled only for the selected node's type,
		/// so an exception before that step leaves them disabled.
		/// </summary>
		private void tvMain_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// If a Registry Key, find subkeys and values and display
			OpenNETCF.Win32.RegistryKey objRootKey = null;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				this.miEditValue.Enabled = false;
				this.miAddValue.Enabled = false;
				this.miAddFolder.Enabled = false;
				this.miEditFolder.Enabled = false;
				TagClass g = (TagClass)e.Node.Tag;

				if (g.Type == "K")
				{
					objRootKey = GetKeyToPath(g.FullPath);
					tvMain.BeginUpdate();
					PopulateTreeControl(e.Node, objRootKey);
					e.Node.Expand();
					// Marking the key E keeps later selections from loading its children a second
					// time.
					g.Type = "E";
					e.Node.Tag = g;
					e.Node.ImageIndex = 1;
					this.miEditFolder.Enabled = true;
					this.miAddFolder.Enabled = true;
					this.miAddValue.Enabled = true;
				}
				else if (g.Type == "V")
				{
					this.miEditValue.Enabled = true;
				}
				else if (g.Type == "E")
				{
					this.miEditFolder.Enabled = true;
					this.miAddFolder.Enabled = true;
					this.miAddValue.Enabled = true;
				}
			}
			catch
			{
			}
			finally
			{
				// Also after a failure, so that the tree redraws again and the key is released.
				tvMain.EndUpdate();
				if (objRootKey != null)
					Global.CloseParentKey(objRootKey);
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		static void Main() 
		{
			Application.Run(new frmMain());
		}

		/// <summary>
		/// Also bound to the top "Modify Registry" item, so it acts only on a value node; a key
		/// node's tag must keep its own path.
		/// </summary>
		private void miEdit_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A root node has no Parent, and the resulting exception is swallowed like every
				// other failure here.
				TagClass tgTop = (TagClass)tvMain.SelectedNode.Parent.Tag;
				TagClass tgChild = (TagClass)tvMain.SelectedNode.Tag;
				if (tgChild.Type != "V")
					return;
				// The tag is changed in place, so from now on this value node's FullPath is its
				// key's path, which NodeEdited opens.
				tgChild.FullPath = tgTop.FullPath;

				frmEditValue frm = new frmEditValue(tgChild);
				frm.InEditMode = true;
				frm.RegistryValueChanged += new frmEditValue.ValueChanged(NodeEdited);
				frm.ShowDialog();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Called by frmEditValue with tg.FullPath as a key path and tg.Value as a value name. The
		/// value is re-read from the registry, then Added adds a V child under the selected node,
		/// Deleted removes the selected node and Edited rewrites its text.
		/// </summary>
		private void NodeEdited(TagClass tg, TypeOfValueChangeENUM ChangeType)
		{
			// Access the key
			OpenNETCF.Win32.RegistryKey keyWrt = GetKeyToPath(tg.FullPath, true);

			// Get the value; a key that is gone has none
			object value = keyWrt == null ? null : keyWrt.GetValue(tg.Value);
			if (keyWrt != null)
				Global.CloseParentKey(keyWrt);

			switch(ChangeType)
			{
				case TypeOfValueChangeENUM.Added:
					// Add a new node below the current selected node
					TreeNode NodeNew = new TreeNode();
					// Same display format as PopulateTreeControl; the three copies must match so
					// edited nodes look like loaded ones.
					if (value.ToString().CompareTo("System.Byte[]")==0)
					{
						byte[] bIn = (byte[])value;
						StringBuilder sb = new StringBuilder(bIn.Length);
						sb.Append(tg.Value);
						sb.Append(" - ");
						foreach (byte b in bIn)
						{
							sb.Append(b.ToString("X2"));
							sb.Append(" ");
						}
						NodeNew.Text = sb.ToString();
						NodeNew.ImageIndex = 3;
						NodeNew.SelectedImageIndex = 3;
					}
					else
					{
						NodeNew.Text = tg.Value + " - " + value.ToString();
						NodeNew.ImageIndex = 2;
						NodeNew.SelectedImageIndex = 2;
					}

					tvMain.SelectedNode.Nodes.Add(NodeNew);
					TagClass g = new TagClass();
					g.Type = "V";
					g.Value = tg.Value;
					// The new node's FullPath is its own node path, as for nodes loaded from the
					// registry.
					g.FullPath = NodeNew.FullPath;
					NodeNew.Tag = g;
					break;
				case TypeOfValueChangeENUM.Deleted:
					tvMain.SelectedNode.Remove();
					break;
				case TypeOfValueChangeENUM.Edited:
					// Edit the current node
					TreeNode NodeNewEdit = tvMain.SelectedNode;
					if (value.ToString().CompareTo("System.Byte[]")==0)
					{
						byte[] bIn = (byte[])value;
						StringBuilder sb = new StringBuilder(bIn.Length);
						sb.Append(tg.Value);
						sb.Append(" - ");
						foreach (byte b in bIn)
						{
							sb.Append(b.ToString("X2"));
							sb.Append(" ");
						}
						NodeNewEdit.Text = sb.ToString();
					}
					else
					{
						NodeNewEdit.Text = tg.Value + " - " + value.ToString();
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Called by frmEditFolder and acts on the selected node. Added and Deleted only change the
		/// tree, while Edited also renames the key in the registry.
		/// </summary>
		private void FolderEdited(string NewName, TypeOfFolderChangeENUM ChangeType)
		{
			TreeNode NodeNew;
			TagClass g;
			switch(ChangeType)
			{
				case TypeOfFolderChangeENUM.Added:
					NodeNew = new TreeNode();
					NodeNew.Text = NewName;
					g = new TagClass();
					g.Type = "K";
					g.Value = NodeNew.Text;
					tvMain.SelectedNode.Nodes.Add(NodeNew);
					g.FullPath = NodeNew.FullPath;
					NodeNew.Tag = g;
					break;
				case TypeOfFolderChangeENUM.Deleted:
					tvMain.SelectedNode.Remove();
					break;
				case TypeOfFolderChangeENUM.Edited:
					//Keep track of the current node, so we can get all its parts once the rename is done
					string KeyName = tvMain.SelectedNode.Text;
					// Under its own name, in any case, the key would be copied onto itself and then
					// deleted, so nothing is done.
					if (String.Compare(NewName, KeyName, true) == 0)
						break;
					string OldFullPath = tvMain.SelectedNode.FullPath;
					string ParentFullPath = tvMain.SelectedNode.Parent.FullPath;
					//Open Current Key Parent so we can create a new Key
					OpenNETCF.Win32.RegistryKey parentKey = GetKeyToPath(ParentFullPath, true);
					// Rename order: create the new sibling key, copy everything into it with
					// MoveNodes, then delete the old key, so the contents exist in one place or
					// the other at each step.
					OpenNETCF.Win32.RegistryKey keyNew = null;
					//create a new Key
					keyNew = parentKey.CreateSubKey(NewName);
					//close it
					Global.CloseParentKey(keyNew);
					//Add New Node to tree
					NodeNew = new TreeNode();
					NodeNew.Text = NewName;
					g = new TagClass();
					g.Type = "K";
					g.Value = NewName;
					// The new node is a K sibling with no children, so selecting it later loads
					// the copied contents from the registry.
					tvMain.SelectedNode.Parent.Nodes.Add(NodeNew);
					g.FullPath = NodeNew.FullPath;
					NodeNew.Tag = g;
					//Start our recursive check to move the sub keys, this will be done programatically,
					//since there is no other way to rename registry keys.
					MoveNodes(OldFullPath, g.FullPath);
					//Delete the Old Key
					parentKey.DeleteSubKey(KeyName, false);
					//Close parent key
					Global.CloseParentKey(parentKey);
					//Remove old node
					tvMain.SelectedNode.Remove();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Copies the key at oldNodePath into the existing key at newNodePath, depth first. Each
		/// subkey is created under the new key and filled by a recursive call before this key's own
		/// values are copied; for A with child B, A\\B is copied first, then A's values. Nothing is
		/// deleted here.
		/// </summary>
		private void MoveNodes(string oldNodePath, string newNodePath)
		{
			//The Renaming of keys is not suported, so we will recursivly cycle through
			//copying the Subnodes, and their values, along with their subkeys nodes and values.
			OpenNETCF.Win32.RegistryKey oldKey = GetKeyToPath(oldNodePath, false);
			OpenNETCF.Win32.RegistryKey newKey = GetKeyToPath(newNodePath, true);
			string[] subkeyNames = oldKey.GetSubKeyNames();
			foreach (string subkeyname in subkeyNames)
			{
				OpenNETCF.Win32.RegistryKey keyNew = null;
				keyNew = newKey.CreateSubKey(subkeyname);
				Global.CloseParentKey(keyNew);
				// Child paths use the same backslash separator that GetKeyToPath splits on.
				MoveNodes(oldNodePath + "\\" + subkeyname, newNodePath + "\\" + subkeyname);
			}
			string[] valueNames = oldKey.GetValueNames();
			foreach (string namevalue in valueNames)
			{
				newKey.SetValue(namevalue, oldKey.GetValue(namevalue));
			}
			Global.CloseParentKey(newKey);
			Global.CloseParentKey(oldKey);

		}

		private void miEditFolder_Click(object sender, System.EventArgs e)
		{
			try
			{
				TagClass tg = (TagClass)tvMain.SelectedNode.Tag;
				// The dialog gets the key path, its current name and the parent path. A root node
				// has no parent, so the exception is swallowed and no dialog opens.
				frmEditFolder frm = new frmEditFolder(tg.FullPath, tvMain.SelectedNode.Text, tvMain.SelectedNode.Parent.FullPath);
				frm.InEditMode = true;
				frm.RegistryFolderChanged += new frmEditFolder.FolderChanged(FolderEdited);
				frm.ShowDialog();
			}
			catch
			{
			}
		}

		private void miAddFolder_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A root node has no parent, so it gets an empty parent path here instead.
				string ParentPath ="";
				if (tvMain.SelectedNode.Parent != null)
				{
					ParentPath = tvMain.SelectedNode.Parent.FullPath;
				}

				frmEditFolder frm = new frmEditFolder(tvMain.SelectedNode.FullPath, "", ParentPath);
				frm.InEditMode = false;
				frm.RegistryFolderChanged += new frmEditFolder.FolderChanged(FolderEdited);
				frm.ShowDialog();
			}
			catch
			{
			}
		}

		private void miAddValue_Click(object sender, System.EventArgs e)
		{
			try
			{
				TagClass tg = (TagClass)tvMain.SelectedNode.Tag;

				// AfterSelect enables this item only for K and E nodes, so the tag passed is a key
				// node's own tag, carrying the key path.
				frmEditValue frm = new frmEditValue(tg);
				frm.InEditMode = false;
				frm.RegistryValueChanged += new frmEditValue.ValueChanged(NodeEdited);
				frm.ShowDialog();
			}
			catch
			{
			}
		}

		private void miViewTweaks_Click(object sender, System.EventArgs e)
		{
			Tweaks tweaks = new Tweaks();
			tweaks.ShowDialog();
		}

    private void mniAbout_Click(object sender, System.EventArgs e)
		{
			frmAbout frm = new frmAbout();
			frm.ShowDialog();
		}

    /// <summary>
    /// Added to the About menu only when frmMain_Load finds no valid registration.
    /// </summary>
    private void mniRegister_Click(object sender, EventArgs e)
    {
      frmRegister frm = new frmRegister();
      frm.ShowDialog();
    }

    private void frmMain_Load(object sender, EventArgs e)
    {
      try
      {
        OpenNETCF.Win32.RegistryKey keyRoot = OpenNETCF.Win32.Registry.CurrentUser;
        if (keyRoot != null)
        {
          OpenNETCF.Win32.RegistryKey key = keyRoot.OpenSubKey("\\software\\cysatia", false);
          // "000" is used when no code is stored. Key names compare case-insensitively, so this
          // reads the CysaTia key that frmRegister writes.
          string regCode = (string)key.GetValue("RegistrationCode", "000");
          key.Close();

          OpenNETCF.Win32.RegistryKey keyOwner = keyRoot.OpenSubKey("\\ControlPanel\\Owner", false);
          // Owner is decoded as UTF-16 from all bytes but the last (GetUpperBound is Length - 1),
          // and the loop below cuts the name at its first NUL character.
          byte[] bytes = (byte[])keyOwner.GetValue("Owner");
          string strName = System.Text.Encoding.Unicode.GetString(bytes, 0, bytes.GetUpperBound(0));
          keyOwner.Close();

          string name = "";
          foreach (char ch in strName)
          {
            if (ch == 0)
              break;
            name += ch;
          }

          // On a mismatch, a Register item is added under About and the welcome form is shown; the
          // catch block does the same for any exception while reading.
          if (!Global.ValidateCode(regCode, name))
          {
            MenuItem mniRegister = new MenuItem();
            mniRegister.Text = "Register";
            mniRegister.Click += new System.EventHandler(this.mniRegister_Click);
            this.mniAbout.MenuItems.Add(mniRegister);

            frmWelcome frm = new frmWelcome();
            frm.ShowDialog();
          }
        }
      }
      catch
      {
        MenuItem mniRegister = new MenuItem();
        mniRegister.Text = "Register";
        mniRegister.Click += new System.EventHandler(this.mniRegister_Click);
        this.mniAbout.MenuItems.Add(mniRegister);

        frmWelcome frm = new frmWelcome();
        frm.ShowDialog();
      }
    }
	}
}
