namespace App.Dialogs
{
	/// <summary>
	/// 画面のメッセージと図面の仕様の文字列
	/// </summary>
	public static class Resources
	{
		public const string S0312 = "メーカー名を入力して下さい。";
		public const string S0313 = "メーカー名の全角文字数は１５文字以内で入力して下さい。";
		public const string S0314 = "既に登録されているメーカー名には変更できません。";
		public const string S0316 = "指定したメーカー名は既に登録されています。";

		/// <summary>
		/// 図面の仕様（図形の Info のキー、寸法の書式、文字のフォント）
		/// </summary>
		public static class Spec
		{
			// EstimateForm はパネルのメーカーを "品番" で読む
			public const string ItemMaker = "品番";
			// RecordEditDialog はパネルのサイズとピッチを "Title", "X", "Y" で読む
			public const string ItemSize = "Title";
			public const string ItemHClearance = "X";
			public const string ItemVClearance = "Y";
			public const string FormatDimension = "0";
			public const string FontGulim = "Gulim";
		}
	}
}
