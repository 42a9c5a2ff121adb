namespace Google2u {
	/// <summary>
	/// A row of Customer_Lines: English and Spanish text, stored trimmed, with the same accessors as
	/// a trinket row.
	/// </summary>
	[System.Serializable]
	public class Customer_LinesRow: Customer_TrinketsRow {
		
		public Customer_LinesRow(
				string __ID, 
				string __EN,string __SP) : base(__ID, __EN, __SP) {
		}
	}
}
