/*
 * Checks that NumericUpDownEx raises UpClickEx and DownClickEx on each button step, and skips the
 * step when a handler sets Cancel.
 */
using SYRALIO;
using Xunit;

namespace App.Tests
{
	public class NumericUpDownExTests
	{
		[Fact]
		public void UpAndDownButtonsRaiseEventsWhoseCancelStopsTheStep()
		{
			NumericUpDownEx box = new NumericUpDownEx();
			box.Value = 5;
			int ups = 0, downs = 0;
			bool cancel = false;
			box.UpClickEx += (sender, e) => { ups++; e.Cancel = cancel; };
			box.DownClickEx += (sender, e) => { downs++; e.Cancel = cancel; };

			box.UpButton();
			Assert.Equal(6m, box.Value);
			box.DownButton();
			box.DownButton();
			Assert.Equal(4m, box.Value);

			cancel = true;
			box.UpButton();
			box.DownButton();
			Assert.Equal(4m, box.Value);
			// Cancelled presses are still counted, giving two ups and three downs, while the value
			// stays at 4.
			Assert.Equal(2, ups);
			Assert.Equal(3, downs);
		}
	}
}
