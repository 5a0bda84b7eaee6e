/*
 * Declares three public string-to-int dictionaries; this class never creates them, so each stays
 * null until something assigns it.
 */
using System.Collections.Generic;

/// <summary>
/// 文字列から番号を引く表。初めて使うときに作られ、以後は使い回される。
/// </summary>
public static class LookupTables
{
	public static Dictionary<string, int> MainFormStatusHints;
	public static Dictionary<string, int> OrderFormStatusHints;
	public static Dictionary<string, int> DxfSectionNames;
}
