/*
 * Tests of the application's settings and dialogs, each driven through the model and forms as the
 * main window would use them. Company settings and the setup and licence information are written
 * to a settings folder under the user's application data, so these tests share on-disk state with
 * one another and with any other run. The setup and licence values are static on SolarQuote, so
 * each test that sets them clears them again. Any message box a form opens is answered by an
 * Answer timer, so a refusal does not block the test.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App.Dialogs;
using App.Drawing;
using Xunit;
using static App.Tests.Modal;

namespace App.Tests
{
	// Company setup, licence activation, order information and the splash, as the main window drives them.
	public class SolarQuoteTests
	{
		/// <summary>
		/// The settings folder the tests check directly: the settings file and the two licence
		/// files are read from here.
		/// </summary>
		static readonly string SettingFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Sankyo/Pvd/Setting");

		[Fact]
		public void SetupEnteredOnceIsReadBackAtTheNextStart()
		{
			string common = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			try
			{
				// First start: no settings file yet, it is seeded from the DataBase folder.
				File.Delete(Path.Combine(SettingFolder, "Pvd.xml"));
				SolarQuote quote = new SolarQuote();
				quote.LoadCompanySettings();
				Assert.True(File.Exists(Path.Combine(SettingFolder, "Pvd.xml")));
				// The seeded settings give Jww before anything is entered.
				Assert.Equal(CadFormat.Jww, quote.Cad);

				// The main window's setup handler: the form's fields, OK, the model saved.
				SetupForm setup = new SetupForm();
				setup.Company = "テスト商事";
				setup.Branch = "東京支店";
				setup.CompanyAddress = "東京都千代田区1-1";
				setup.CompanyPhone = "03-1234-5678";
				setup.CompanyUrl = "http://example.jp/";
				setup.User = "山田";
				setup.CommonFolder = common;
				setup.JobFolder = common;
				setup.Cad = CadFormat.DynaCad;
				setup.Show();
				Field<Button>(setup, "okButton").PerformClick();
				// Cancel false means OK accepted the fields.
				Assert.False(setup.Cancel);
				quote.MyCompany = setup.Company;
				quote.MyBranch = setup.Branch;
				quote.MyCompanyAddress = setup.CompanyAddress;
				quote.MyCompanyPhone = setup.CompanyPhone;
				quote.MyCompanyUrl = setup.CompanyUrl;
				quote.MyName = setup.User;
				quote.CommonFolder = setup.CommonFolder;
				quote.JobFolder = setup.JobFolder;
				quote.Cad = setup.Cad;
				quote.SaveCompanySettings();

				SolarQuote next = new SolarQuote();
				next.LoadCompanySettings();
				// The tax rate of 5 is never set here, so it is read back from the seeded
				// settings.
				Assert.Equal(new object[] { "テスト商事", "東京支店", "東京都千代田区1-1", "03-1234-5678", "http://example.jp/", "山田", common, common, CadFormat.DynaCad, 5m },
					new object[] { next.MyCompany, next.MyBranch, next.MyCompanyAddress, next.MyCompanyPhone, next.MyCompanyUrl, next.MyName, next.CommonFolder, next.JobFolder, next.Cad, next.ConsumptionTaxRate });
			}
			finally
			{
				Directory.Delete(common, true);
			}
		}

		[Fact]
		public void RoundingToADigitAboveThePointRoundsAtThatDigit()
		{
			// Negative digit counts round at tens, hundreds and thousands: 1234 gives 1230, and
			// 1250 gives 1300, so a half rounds up at that digit.
			Assert.Equal(new[] { 1230m, 1300m, 2000m }, new[] { SolarQuote.RoundToDigits(1234m, -1), SolarQuote.RoundToDigits(1250m, -2), SolarQuote.RoundToDigits(1500m, -3) });
		}

		[Fact]
		public void SetupAndLicenceInfoSavedAreReadBackByTheStart()
		{
			SolarQuote.SetupDate = "2024.04.01";
			SolarQuote.SetupPath = Application.StartupPath;
			SolarQuote.Edition = "Standard";
			SolarQuote.SerialCode = "3K7Q2M9X4B1T8";
			SolarQuote.LicenseKey = "1A7D9N0W0R8U8S1T7";
			SolarQuote.OfflineCode = "0ABCDEFGHIJKL";
			SolarQuote.SaveLicenseInfo();
			SolarQuote.SaveSetupInfo();
			// Cleared, so only the loads below can bring the values back.
			SolarQuote.SetupDate = SolarQuote.SetupPath = SolarQuote.Edition = SolarQuote.SerialCode = SolarQuote.LicenseKey = SolarQuote.OfflineCode = "";

			SolarQuote.LoadSetupInfo();
			SolarQuote.LoadLicenseInfo();
			Assert.Equal(new[] { "2024.04.01", Application.StartupPath, "Standard", "3K7Q2M9X4B1T8", "1A7D9N0W0R8U8S1T7", "0ABCDEFGHIJKL" },
				new[] { SolarQuote.SetupDate, SolarQuote.SetupPath, SolarQuote.Edition, SolarQuote.SerialCode, SolarQuote.LicenseKey, SolarQuote.OfflineCode });
			// Cleared again so later tests do not see these values.
			SolarQuote.SetupDate = SolarQuote.SetupPath = SolarQuote.Edition = SolarQuote.SerialCode = SolarQuote.LicenseKey = SolarQuote.OfflineCode = "";
		}

		[Fact]
		public void ActivationRefusesAMadeUpKeyAndSavesNothing()
		{
			// Saving first makes sure both files exist, so their bytes can be compared after the
			// refused activation.
			SolarQuote.SaveLicenseInfo();
			SolarQuote.SaveSetupInfo();
			byte[] licence = File.ReadAllBytes(Path.Combine(SettingFolder, "PvdLicense.xml"));
			byte[] user = File.ReadAllBytes(Path.Combine(SettingFolder, "PvdUser.xml"));

			ActivationForm activation = new ActivationForm();
			activation.SerialCode = "3K7Q2M9X4B1T8";
			activation.Show();
			Field<TextBox>(activation, "txtLicenseKey").Text = "1A7D9N0W0R8U8S1T7";
			// The refusal's message box is closed with Ok; the timer stops when the block ends.
			using (Answer())
			{
				Field<Button>(activation, "btnOK").PerformClick();
				// Cancel true means the key was refused.
				Assert.True(activation.Cancel);
				activation.Close();
			}

			Assert.Equal(licence, File.ReadAllBytes(Path.Combine(SettingFolder, "PvdLicense.xml")));
			Assert.Equal(user, File.ReadAllBytes(Path.Combine(SettingFolder, "PvdUser.xml")));
		}

		[Fact]
		public void OrderFormReturnsItsEntriesOnOkAndCancelOnCancel()
		{
			OrderForm order = new OrderForm(new SolarQuote());
			// The dates are compared by .Date below, so only the day counts.
			order.OrderDate = new DateTime(2024, 4, 1);
			order.OrderNumber = "A-100";
			order.Company = "北電工";
			order.Branch = "札幌";
			order.Staff = "佐藤";
			order.JobTitle = "課長";
			order.CustomerName = "鈴木";
			order.CustomerPhone = "011-222-3333";
			order.CustomerAddress = "札幌市中央区";
			order.DeliveryDate = new DateTime(2024, 5, 10);
			order.Memo = "南面";
			order.Show();
			// Pointing at a field shows its guide in the status bar.
			Call(order.Controls[0], "OnMouseEnter", EventArgs.Empty);
			Field<Button>(order, "okButton").PerformClick();

			Assert.False(order.Cancel);
			Assert.Equal(new object[] { new DateTime(2024, 4, 1), "A-100", "北電工", "札幌", "佐藤", "課長", "鈴木", "011-222-3333", "札幌市中央区", new DateTime(2024, 5, 10), "南面" },
				new object[] { order.OrderDate.Date, order.OrderNumber, order.Company, order.Branch, order.Staff, order.JobTitle, order.CustomerName, order.CustomerPhone, order.CustomerAddress, order.DeliveryDate.Date, order.Memo });

			// A fresh form: Cancel should report the cancel button whatever the fields hold.
			OrderForm cancelled = new OrderForm(new SolarQuote());
			cancelled.Show();
			Field<Button>(cancelled, "cancelButton").PerformClick();
			Assert.True(cancelled.Cancel);
		}

		[Fact]
		public void SplashFadesInAndCloses()
		{
			SplashForm splash = new SplashForm();
			splash.Edition = SolarQuote.Edition;
			splash.SerialCode = SolarQuote.SerialCode;
			splash.LicenseKey = SolarQuote.LicenseKey;
			splash.Expiration = SolarQuote.ExpirationDate.ToString(StringDecoder.Decode(""));
			// The splash starts fully transparent; opacity then rises in tenths from 0 to 1.
			splash.Opacity = 0.0;
			splash.Show();
			for (int i = 0; i <= 10; i++)
			{
				splash.Opacity = i / 10.0;
				splash.Refresh();
				// DoEvents lets the form process pending messages at each step, as the fade runs
				// in the program.
				Application.DoEvents();
			}
			Assert.True(splash.Visible);
			splash.Close();
			// Closing a form shown without a dialog disposes it.
			Assert.True(splash.IsDisposed);
		}
	}
}
