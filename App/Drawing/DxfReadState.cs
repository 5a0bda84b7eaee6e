/*
 * Marks which section a reader is inside or has finished, plus a neutral state and a trailing-data
 * state.
 */
namespace App.Drawing
{
	/// <summary>
	/// DXFファイルの読込中のセクション状態
	/// </summary>
	public enum DxfReadState
	{
		Neutral,
		ReadHeader,
		CompleteHeader,
		ReadClasses,
		CompleteClasses,
		ReadTables,
		CompleteTables,
		ReadBlocks,
		CompleteBlocks,
		ReadEntities,
		CompleteEntities,
		ReadObjects,
		CompleteObjects,
		ExtraData,
	}
}
