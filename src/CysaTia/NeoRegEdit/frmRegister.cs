/*
 * Dialog where the user enters a registration code. It checks the code against the device owner
 * name with Global.ValidateCode and, on a match, stores it under
 * HKEY_CURRENT_USER\\software\\CysaTia for frmMain_Load to read at the next start. It then closes
 * with RegisteredOK set, so frmWelcome can close as well.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CysaTia.NeoRegEdit
{
  public class frmRegister : System.Windows.Forms.Form
  {
    private System.Windows.Forms.TextBox txtRegistrationCode;
    private System.Windows.Forms.Button btnRegister;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.MainMenu mainMenu1;

    private bool _registeredOK = false;

    /// <summary>
    /// Read by frmWelcome after ShowDialog returns; set to true only after a valid code is saved.
    /// </summary>
    public bool RegisteredOK
    {
      get { return _registeredOK; }
      set { _registeredOK = value; }
    }

    public frmRegister()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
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
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRegister));
      this.txtRegistrationCode = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.btnRegister = new System.Windows.Forms.Button();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.mainMenu1 = new System.Windows.Forms.MainMenu();
      // 
      // txtRegistrationCode
      // 
      this.txtRegistrationCode.Location = new System.Drawing.Point(40, 52);
      this.txtRegistrationCode.Size = new System.Drawing.Size(160, 22);
      this.txtRegistrationCode.Text = "";
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(12, 0);
      this.label1.Size = new System.Drawing.Size(216, 48);
      this.label1.Text = "Thank you for registering.  Please enter the code emailed to you in the box belo" +
        "w.";
      this.label1.ParentChanged += new System.EventHandler(this.label1_ParentChanged);
      // 
      // btnRegister
      // 
      this.btnRegister.Location = new System.Drawing.Point(84, 76);
      this.btnRegister.Text = "Register";
      this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
      // 
      // pictureBox1
      // 
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point(40, 100);
      this.pictureBox1.Size = new System.Drawing.Size(160, 148);
      // 
      // frmRegister
      // 
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.btnRegister);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.txtRegistrationCode);
      this.Menu = this.mainMenu1;
      this.Text = "Register";
      this.Load += new System.EventHandler(this.frmRegister_Load);

    }
    #endregion

    private void label1_ParentChanged(object sender, System.EventArgs e)
    {

    }

    private void btnRegister_Click(object sender, System.EventArgs e)
    {
      // Any exception, such as one while reading the owner value, is swallowed with no message and
      // the dialog stays open.
      try
      {
        // get the owner registry value
        OpenNETCF.Win32.RegistryKey keyRoot = OpenNETCF.Win32.Registry.CurrentUser;
        OpenNETCF.Win32.RegistryKey keyOwner = keyRoot.OpenSubKey("\\ControlPanel\\Owner", false);
        byte[] bytes = (byte[])keyOwner.GetValue("Owner");
        // The name is extracted as in frmMain_Load; the two must stay the same, or a code accepted
        // here fails the check at startup.
        string strName = System.Text.Encoding.Unicode.GetString(bytes, 0, bytes.GetUpperBound(0));
        keyOwner.Close();

        string name = "";

        foreach (char ch in strName)
        {
          if (ch == 0)
            break;
          name += ch;
        }

        if (Global.ValidateCode(this.txtRegistrationCode.Text, name))
        {
          OpenNETCF.Win32.RegistryKey key = keyRoot.OpenSubKey("\\software", true);
          OpenNETCF.Win32.RegistryKey keyConfig = key.CreateSubKey("CysaTia");
          keyConfig.SetValue("RegistrationCode", this.txtRegistrationCode.Text);
          keyConfig.Close();
          key.Close();

          MessageBox.Show("Thank you for registering!", "Registration Complete",
            MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
          // Set before Close so the caller can read it after ShowDialog returns.
          _registeredOK = true;
          this.Close();
        }
        else
        {
          MessageBox.Show("Invalid Registration Code!", "Registration Failed",
            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

      }
      catch
      {
      }
    }

    private void frmRegister_Load(object sender, System.EventArgs e)
    {
      this.txtRegistrationCode.Focus();
    }
  }
}
