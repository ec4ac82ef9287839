/*
 * Adds, edits or deletes one named value in a registry key. The caller passes a TagClass whose
 * FullPath names the key and whose Value names the value, and sets InEditMode. Load reads the
 * current data and shows binary data as hex pairs. In edit mode Save writes the text back in the
 * value's existing type; in add mode it stores a string value named from txtKey and writes that
 * name into the shared TagClass. Every raise of RegistryValueChanged passes that same TagClass
 * object, and Save catches any failure and reports it.
 */
using System;
using OpenNETCF.Win32;
using OpenNETCF.Windows.Forms;
using System.Drawing;
using System.Windows.Forms;
using System.Data;


namespace CysaTia.NeoRegEdit
{
	/// <summary>
	/// Summary description for frmEditValue.
	/// </summary>
	public class frmEditValue : System.Windows.Forms.Form
	{
		#region Delegates and Events
		public delegate void ValueChanged(TagClass tg, TypeOfValueChangeENUM ChangeType);
		/// <summary>
		/// Listeners get the caller's TagClass itself, so after an add its Value already holds the
		/// new name.
		/// </summary>
		public event ValueChanged RegistryValueChanged;
		#endregion
		#region Members
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtKey;
		private System.Windows.Forms.TextBox txtValue;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.MainMenu mainMenu1;
		/// <summary>
		/// Shared with the caller: FullPath is reopened on every action, Value is the value name,
		/// and an add overwrites Value.
		/// </summary>
		private TagClass _tagClass;
		private bool _EditMode=false;
		#endregion

		#region Constructors
		/// <summary>
		/// Leaves _tagClass null, while Load in edit mode, Save and Delete all read it.
		/// </summary>
		public frmEditValue()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		public frmEditValue(TagClass tg)
		{
			InitializeComponent();
			_tagClass=tg;
		}
		#endregion

		#region Public Properties
		public bool InEditMode
		{
			get {return _EditMode;}
			// The setter retitles the form; Load sets the title again from the same flag.
			set{
				_EditMode=value;			
				if(value)
					this.Text="Edit Registry Value";
				else
					this.Text="Add New Registry Value";
			}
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtKey = new System.Windows.Forms.TextBox();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Size = new System.Drawing.Size(32, 20);
			this.label1.Text = "Key";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 48);
			this.label2.Size = new System.Drawing.Size(43, 20);
			this.label2.Text = "Value";
			// 
			// txtKey
			// 
			this.txtKey.Location = new System.Drawing.Point(56, 16);
			this.txtKey.MaxLength = 255;
			this.txtKey.Size = new System.Drawing.Size(168, 22);
			this.txtKey.Text = "";
			// 
			// txtValue
			// 
			this.txtValue.Location = new System.Drawing.Point(56, 48);
			this.txtValue.Size = new System.Drawing.Size(168, 22);
			this.txtValue.Text = "";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(14, 112);
			this.btnSave.Size = new System.Drawing.Size(63, 20);
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(158, 112);
			this.btnCancel.Size = new System.Drawing.Size(63, 20);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(86, 112);
			this.btnDelete.Size = new System.Drawing.Size(63, 20);
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// frmEditValue
			// 
			this.ClientSize = new System.Drawing.Size(234, 175);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.txtValue);
			this.Controls.Add(this.txtKey);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Load += new System.EventHandler(this.frmEditValue_Load);

		}
		#endregion
		/// <summary>
		/// Works like frmEditFolder.GetKeyToPath; an unknown root gives null, which Load and Delete
		/// check for.
		/// </summary>
		private RegistryKey GetKeyToPath(string keyPath, bool bWriteable)
		{
		int iFound = 0;
		string restOfPath = null;
		RegistryKey key = null; 
			
		iFound = keyPath.IndexOf('\\',1); 
		if(iFound != -1)
		{
		restOfPath = keyPath.Substring(iFound+1);
		keyPath = keyPath.Substring(0,iFound);
		}

		if(keyPath.CompareTo(Registry.ClassesRoot.Name) == 0)
		key = Registry.ClassesRoot;
		else if(keyPath.CompareTo(Registry.CurrentUser.Name) == 0)
		key = Registry.CurrentUser;
		else if(keyPath.CompareTo(Registry.LocalMachine.Name) == 0)
		key = Registry.LocalMachine;
		else if(keyPath.CompareTo(Registry.Users.Name) == 0)
		key = Registry.Users;

		if(restOfPath != null)
		key = key.OpenSubKey(restOfPath, bWriteable);

		return key;
		}

		private void frmEditValue_Load(object sender, System.EventArgs e)
		{
			if(_EditMode)
			{
				this.Text="Edit Registry Value";
				// Edit mode writes to _tagClass.Value, not to the text in txtKey, so the name is
				// locked.
				this.txtKey.Enabled=false;
				this.btnDelete.Enabled=true;
				txtValue.Focus();
				// The value is reopened from the registry at load time, so the text shows its
				// current contents rather than a cached copy. A key that is gone shows nothing.
				RegistryKey currentKey=GetKeyToPath(this._tagClass.FullPath,true);
				Object oValue = currentKey == null ? null : currentKey.GetValue(this._tagClass.Value);
				if (oValue != null)
				{
					this.txtKey.Text=_tagClass.Value;
					// Binary data is recognised by ToString returning the type name; bytes {0x0A,
					// 0xFF} show as "0A FF " with a trailing space.
					if(oValue.ToString().CompareTo("System.Byte[]") == 0)
					{
						byte[] tmpBytes = (byte[])oValue;
						// The capacity is only a starting size; each byte adds three characters
						// and the builder grows as needed.
						System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(tmpBytes.Length);
						foreach(byte tb in tmpBytes)
						{
							stringBuilder.Append(tb.ToString("X2"));
							stringBuilder.Append(" ");
						}
						txtValue.Text = stringBuilder.ToString();
					}
					else
					{
						txtValue.Text = oValue.ToString();
					}
				}
				if (currentKey != null)
					Global.CloseParentKey(currentKey);
			}
			else
			{
				this.Text="Add New Registry Value";
				this.btnDelete.Enabled=false;			
				txtKey.Focus();
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The check also runs in edit mode, where txtKey stays empty if Load found no
				// value, so Save stops here in that case.
				if(this.txtKey.Text.Trim(' ')=="")
				{
					MessageBox.Show("Please enter a value for the registry key","Alert",MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1);
					this.txtKey.Focus();
					return;
				}
				if(_EditMode)
				{
					RegistryKey currentKey= GetKeyToPath(_tagClass.FullPath,true);
					// The text is written back in the value's own type: a number for a DWORD value,
					// and hex pairs, as Load shows them, for a binary value.
					Object oValue = currentKey.GetValue(_tagClass.Value);
					// A non-numeric entry throws in Convert.ToInt32 before SetValue, so the value
					// is unchanged and the catch reports the error.
					if(oValue is int)
						currentKey.SetValue(_tagClass.Value,Convert.ToInt32(txtValue.Text));
					else if(oValue is byte[])
					{
						// Removing empty entries drops the trailing space Load leaves; "0A FF "
						// becomes {10, 255}, and a bad pair throws before anything is written.
						string[] pairs=txtValue.Text.Split(new char[]{' '},StringSplitOptions.RemoveEmptyEntries);
						byte[] bytes=new byte[pairs.Length];
						for(int i=0;i<pairs.Length;i++)
							bytes[i]=Convert.ToByte(pairs[i],16);
						currentKey.SetValue(_tagClass.Value,bytes);
					}
					else
						currentKey.SetValue(_tagClass.Value,txtValue.Text);
					Global.CloseParentKey(currentKey);
					if(RegistryValueChanged!=null)
					{
						RegistryValueChanged(_tagClass,TypeOfValueChangeENUM.Edited);
					}
					MessageBox.Show("Key Was Edited","Info",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
					
					this.Close();
				}
				else
				{
					RegistryKey currentKey= GetKeyToPath(this._tagClass.FullPath,true);
					// Add mode always stores a string, and a value that already has this name is
					// overwritten.
					currentKey.SetValue(this.txtKey.Text,this.txtValue.Text);
					Global.CloseParentKey(currentKey);
					// The name is written into the shared TagClass before the event so listeners
					// see it.
					this._tagClass.Value=txtKey.Text;
					if(RegistryValueChanged!=null)
					{
						RegistryValueChanged(_tagClass,TypeOfValueChangeENUM.Added);
					}
					MessageBox.Show("New Key Was Added","Info",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
	
					this.Close();
				}
			}
			catch
			{
				// Any exception from opening, converting, writing or a listener ends here, and the
				// form is not closed, so the user can correct the entry.
				MessageBox.Show("Error Saving Key","Error",MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if(_EditMode)
			{
				RegistryKey currentKey=this.GetKeyToPath(_tagClass.FullPath,true);
				// Passing false means a missing value does not throw; a missing key is skipped. The
				// name is _tagClass.Value, even where Load found no value and left txtKey empty.
				if(currentKey!=null)
				{
					currentKey.DeleteValue(_tagClass.Value,false);
					Global.CloseParentKey(currentKey);
				}
				// Raised even when the key was null and nothing was deleted.
				if(RegistryValueChanged!=null)
				{
					RegistryValueChanged(_tagClass,TypeOfValueChangeENUM.Deleted);
				}
				MessageBox.Show("Key Was Deleted","Info",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);

				this.Close();
			}
		}

	}
}
