namespace VeldaNia
{
	/// <summary>
	/// Strings are read as textTable[(int)UILanguage][(int)UIStringID], so rows must follow
	/// UILanguage order and each row must list its entries in UIStringID order.
	/// </summary>
	public static class UIStringTable
	{
		private static string[] currentTable;
		private static UILanguage currentLanguageId;
		private static UILanguage defaultLanguageId;
		
		private static string[][] textTable = {
			// UILanguage.English
			new string[] {
				"January",//Month 1
				"February",//Month 2
				"March",//Month 3
				"April",//Month 4
				"May",//Month 5
				"June",//Month 6
				"July",//Month 7
				"August",//Month 8
				"September",//Month 9
				"October",//Month 10
				"November",//Month 11
				"December",//Month 12
				
				
				"Success.", // Save sucess
				"Failed.", // save failure
				"Content can not empty."
			},
			
			new string[] {
				"1月",//Month 1
				"2月",//Month 2
				"3月",//Month 3
				"4月",//Month 4
				"5月",//Month 5
				"6月",//Month 6
				"7月",//Month 7
				"8月",//Month 8
				"9月",//Month 9
				"10月",//Month 10
				"11月",//Month 11
				"12月",//Month 12
				
				"保存成功",// Save sucess
				"保存失敗",// save failure
				"內容不能為空"
			},
			new string[] {
				"1月",//Month 1
				"2月",//Month 2
				"3月",//Month 3
				"4月",//Month 4
				"5月",//Month 5
				"6月",//Month 6
				"7月",//Month 7
				"8月",//Month 8
				"9月",//Month 9
				"10月",//Month 10
				"11月",//Month 11
				"12月",//Month 12
				
				"成功しました",//保存成功
				"失敗しました",// save failure
				"内容を入力してください"
			}
		};
		
		public static string Get (UIStringID id)
		{
			return currentTable[(int)id];
		}
		
		public static UILanguage UILanguage {
			get { return currentLanguageId; }
			set {
				// Setting the language it already has skips the table lookup.
				if (currentLanguageId != value) {
					currentLanguageId = value;
					currentTable = textTable[(int)currentLanguageId];
				}
			}
		}
		
		/// <summary>
		/// Sets English before any caller can, so Get works without a language being chosen first.
		/// </summary>
		static UIStringTable ()
		{
			defaultLanguageId = UILanguage.English;
			currentLanguageId = defaultLanguageId;
			currentTable = textTable[(int)currentLanguageId];
		}
	}
}
