/*
 * Holds twelve DxfValue fields, each created from a decoded string as its first argument and an
 * empty or decoded string as its second. The parameterless constructor adds nothing, so every
 * instance starts with these field defaults, and no member of this class reads or exposes them.
 */
namespace App.Drawing
{
	public class DxfStyleRecord : DxfObject
	{
		private DxfValue value01 = new DxfValue(StringDecoder.Decode("2Ĳȴ"), string.Empty);
		private DxfValue value02 = new DxfValue(StringDecoder.Decode("2Ĳȱ"), StringDecoder.Decode(""));
		private DxfValue value03 = new DxfValue(StringDecoder.Decode("3"), string.Empty);
		private DxfValue value04 = new DxfValue(StringDecoder.Decode("2"), string.Empty);
		private DxfValue value05 = new DxfValue(StringDecoder.Decode("5"), string.Empty);
		private DxfValue value06 = new DxfValue(StringDecoder.Decode("4"), string.Empty);
		private DxfValue value07 = new DxfValue(StringDecoder.Decode("7"), string.Empty);
		private DxfValue value08 = new DxfValue(StringDecoder.Decode("6"), string.Empty);
		private DxfValue value09 = new DxfValue(StringDecoder.Decode("6ı"), string.Empty);
		private DxfValue value10 = new DxfValue(StringDecoder.Decode("6İ"), string.Empty);
		private DxfValue value11 = new DxfValue(StringDecoder.Decode("6ĳ"), string.Empty);
		private DxfValue value12 = new DxfValue(StringDecoder.Decode("6Ĳ"), string.Empty);

		/// <summary>
		/// Leaves all twelve fields at their initializer values.
		/// </summary>
		public DxfStyleRecord()
		{
		}
	}
}
