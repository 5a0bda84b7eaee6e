/*
 * Starts the application by loading setup and license data into SolarQuote. A stored key that
 * LicenseManager can read and that has not expired is accepted; otherwise ActivationForm is shown,
 * and cancelling it quits. MainForm then runs on a SolarQuote instance that is disposed when the
 * message loop ends.
 */
using System;
using System.Windows.Forms;

using App.Dialogs;
using App.Drawing;

namespace App
{
	static class Program
	{
		/// <summary>アプリケーションのメイン エントリ ポイントです。</summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			SolarQuote.LoadSetupInfo();
			SolarQuote.LoadLicenseInfo();

			// 登録済みライセンスキーの確認（ActivationForm と同じ検査と有効期限）
			LicenseManager license = new LicenseManager();
			license.ProductsCode = SolarQuote.ProductsCode;
			license.Shift = SolarQuote.Shift;
			license.SerialCode = SolarQuote.SerialCode;
			// TryLoadExpiration must succeed before ExpirationDate is compared; an expiration date
			// of today still counts as valid.
			if (license.TryLoadExpiration(SolarQuote.LicenseKey) && license.ExpirationDate >= DateTime.Today)
			{
				SolarQuote.ExpirationDate = license.ExpirationDate;
			}
			else
			{
				// 初回起動：認証されなければ終了
				using (ActivationForm activation = new ActivationForm())
				{
					activation.SerialCode = SolarQuote.SerialCode;
					activation.ShowDialog();
					if (activation.Cancel)
						return;
				}
			}

			using (SolarQuote quote = new SolarQuote())
				Application.Run(new MainForm(quote));
		}
	}
}
