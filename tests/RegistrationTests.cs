using System.Windows.Forms;
using Xunit;

namespace CysaTia.NeoRegEdit.Tests
{
	/// <summary>
	/// The code evaluator and the registration dialog. No valid code is made here.
	/// </summary>
	public class RegistrationTests
	{
		[Fact]
		public void GenCodeRules()
		{
			// The value pushed last is the right operand.
			Assert.Equal("00002", Rpn.DynaReg.GenCode("A", "5 3 -"));
			// A longer ID keeps its first five and last five characters: ten positions.
			Assert.Equal("00009", Rpn.DynaReg.GenCode("ABCDEFGHIJKL", "i"));
			// Each result is "key" for the next character.
			Assert.Equal("00131", Rpn.DynaReg.GenCode("AB", "key c +"));
			Assert.Equal("123456", Rpn.DynaReg.GenCode("A", "123456"));
			Assert.Equal("0", Rpn.DynaReg.GenCode("A", "5 x +"));
		}

		/// <summary>
		/// A wrong code, with an owner name or without one, stores nothing and leaves the dialog
		/// open; only the first says so.
		/// </summary>
		[Theory]
		[InlineData(true, "Invalid Registration Code!")]
		[InlineData(false, null)]
		public void WrongCodeIsRefused(bool ownerStored, string box)
		{
			Ui.Owner(ownerStored);
			using (frmRegister register = new frmRegister())
			{
				register.Show();
				Ui.Get<TextBox>(register, "txtRegistrationCode").Text = "not a code";
				Assert.Equal(box == null ? new string[0] : new[] { box }, Ui.Run(() => Ui.Click(register, "btnRegister_Click")));
				Assert.True(register.Visible);
				Assert.False(register.RegisteredOK);
			}
			Assert.Null(Microsoft.Win32.Registry.CurrentUser.OpenSubKey("software\\cysatia"));
		}
	}
}
