/*
 * Adds, renames or deletes one registry key, chosen by paths the caller passes to the constructor,
 * with InEditMode set before the form is shown. Load fills the text box and enables Delete only in
 * edit mode. In add mode Save creates a subkey under _oldPath. In edit mode Save writes nothing to
 * the registry and only reports the new name through RegistryFolderChanged. Delete removes
 * _editedFolder from the key at _parentPath. Each of these raises the event, shows a message and
 * closes the form, and GetKeyToPath turns a backslash path into an opened key.
 */
using System;
using OpenNETCF.Win32;
using OpenNETCF.Windows.Forms;
using System.Drawing;
using System.Windows.Forms;


namespace CysaTia.NeoRegEdit
{
	/// <summary>
	/// Summary description for frmEditFolder.
	/// </summary>
	public class frmEditFolder : System.Windows.Forms.Form
	{
		/// <summary>
		/// Disabled in the designer; only Load in edit mode enables it.
		/// </summary>
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSave;
		/// <summary>
		/// Caps the typed name at 255 characters.
		/// </summary>
		private System.Windows.Forms.TextBox txtFolder;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.MainMenu mainMenu1;

		//Delegates and Events
		public delegate void FolderChanged(string NewName, TypeOfFolderChangeENUM ChangeType);
		/// <summary>
		/// Raised after a change with the folder name and kind of change; it is null when nobody
		/// subscribed, so every raise is guarded.
		/// </summary>
		public event FolderChanged RegistryFolderChanged;
		//end Delegates and Events

		#region Public Properties
		public bool InEditMode
		{
			get{ return _EditMode;}
			// The setter retitles the form at once; Load sets the title again from the same flag.
			set
			{
				_EditMode=value;
				if(value)
					this.Text="Edit Registry Folder";
				else
					this.Text="Add New Registry Folder";
			}
		}
		#endregion
		#region Private Members
		/// <summary>
		/// Full path of the key under which Save creates a new subkey in add mode.
		/// </summary>
		private string _oldPath="";
		private bool _EditMode=false;
		#endregion

		#region Constructors


		/// <summary>
		/// Name of the existing subkey; shown in edit mode and removed by Delete.
		/// </summary>
		private string _editedFolder="";
		/// <summary>
		/// Path of the key that holds _editedFolder; Delete opens it writable.
		/// </summary>
		private string _parentPath="";


		/// <summary>
		/// Leaves all three paths empty, so only the three-argument constructor gives Save and
		/// Delete a key to work on.
		/// </summary>
		public frmEditFolder()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Stores the paths only; the mode is set separately through InEditMode.
		/// </summary>
		public frmEditFolder(string OldPath, string EditedFolder, string ParentPath)
		{
			InitializeComponent();
			_oldPath=OldPath;
			_editedFolder=EditedFolder;
			_parentPath=ParentPath;
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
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
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.txtFolder = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			// 
			// btnDelete
			// 
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(90, 88);
			this.btnDelete.Size = new System.Drawing.Size(63, 20);
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(162, 88);
			this.btnCancel.Size = new System.Drawing.Size(63, 20);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(18, 88);
			this.btnSave.Size = new System.Drawing.Size(63, 20);
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// txtFolder
			// 
			this.txtFolder.Location = new System.Drawing.Point(8, 48);
			this.txtFolder.MaxLength = 255;
			this.txtFolder.Size = new System.Drawing.Size(224, 22);
			this.txtFolder.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 24);
			this.label2.Size = new System.Drawing.Size(43, 20);
			this.label2.Text = "Folder:";
			// 
			// frmEditFolder
			// 
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(240, 167);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.txtFolder);
			this.Controls.Add(this.label2);
			this.Menu = this.mainMenu1;
			this.Text = "frmEditFolder";
			this.Load += new System.EventHandler(this.frmEditFolder_Load);

		}
		#endregion

		private void frmEditFolder_Load(object sender, System.EventArgs e)
		{
			txtFolder.Focus();
			if(_EditMode)
			{
				this.Text="Edit Registry Folder";
				btnDelete.Enabled=true;
				txtFolder.Text=_editedFolder;
			}
			else
			{
				this.Text="Add Registry Folder";
				btnDelete.Enabled=false;			
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Only spaces are trimmed for this check, and the untrimmed text is what gets used
			// afterwards.
			if(txtFolder.Text.Trim(' ')=="")
			{
				MessageBox.Show("Please enter the folder name.","Enter a Folder",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
				txtFolder.Focus();
				return;
			}
			if(_EditMode==true)			
			{
				// Edit mode leaves the registry untouched here; listeners receive the new name and
				// do the rename themselves.
				if(RegistryFolderChanged!=null)
				{
					RegistryFolderChanged(this.txtFolder.Text,TypeOfFolderChangeENUM.Edited);
				}
				MessageBox.Show("Folder Was Changed","Info",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
				this.Close();
			}
			else
			{
				// The parent is opened writable because CreateSubKey adds the child under it.
				RegistryKey currentKey= GetKeyToPath(_oldPath,true);
				RegistryKey NewKey=null;
				NewKey= currentKey.CreateSubKey(this.txtFolder.Text);
				// The new key is needed only to create it, so both keys are closed before anyone
				// is told.
				Global.CloseParentKey(NewKey);
				Global.CloseParentKey(currentKey);
				if(RegistryFolderChanged!=null)
				{
					RegistryFolderChanged(this.txtFolder.Text,TypeOfFolderChangeENUM.Added);
				}
				MessageBox.Show("Folder Was Added","Info",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
				this.Close();
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if(_EditMode)
			{
				RegistryKey currentKey=GetKeyToPath(_parentPath,true);
				// false asks DeleteSubKey not to throw when the subkey is already missing.
				currentKey.DeleteSubKey(_editedFolder,false);
				Global.CloseParentKey(currentKey);
				if(RegistryFolderChanged!=null)
				{
					// Listeners receive the name of the deleted folder, whatever the text box
					// holds now.
					RegistryFolderChanged(_editedFolder,TypeOfFolderChangeENUM.Deleted);
				}
				MessageBox.Show("Folder Was Deleted","Info",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
				this.Close();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();		
		}

		/// <summary>
		/// Splits the path at its first backslash after index 0: for "Root\A\B" the root part is
		/// "Root" and the rest "A\B". The root part is matched against the Name of four root keys,
		/// and the rest is opened below it.
		/// </summary>
		private RegistryKey GetKeyToPath(string keyPath, bool bWriteable)
		{
			int iFound = 0;
			string restOfPath = null;
			RegistryKey key = null; 
			
			// Searching from index 1 means a backslash in the first position is not taken as the
			// separator.
			iFound = keyPath.IndexOf('\\',1); 
			if(iFound != -1)
			{
				restOfPath = keyPath.Substring(iFound+1);
				keyPath = keyPath.Substring(0,iFound);
			}

			// Only these four roots are recognised; any other first segment leaves key null.
			if(keyPath.CompareTo(Registry.ClassesRoot.Name) == 0)
				key = Registry.ClassesRoot;
			else if(keyPath.CompareTo(Registry.CurrentUser.Name) == 0)
				key = Registry.CurrentUser;
			else if(keyPath.CompareTo(Registry.LocalMachine.Name) == 0)
				key = Registry.LocalMachine;
			else if(keyPath.CompareTo(Registry.Users.Name) == 0)
				key = Registry.Users;

			// With no backslash the root key itself is returned and bWriteable is not applied.
			if(restOfPath != null)
				key = key.OpenSubKey(restOfPath, bWriteable);

			return key;
		}
	}
}
