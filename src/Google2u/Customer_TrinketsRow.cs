/*
 * Holds one row of a two-column text table and exposes its EN and SP columns by position or by
 * column name through the IGoogle2uRow members.
 */
namespace Google2u {
	using System;
	using UnityEngine;
	/// <summary>
	/// @Note: This data structure is generated code!  It will be deprecated on the next code-gen pass!
	/// </summary>
	[System.Serializable]
	public class Customer_TrinketsRow: IGoogle2uRow {
		
		public string _EN;
		public string _SP;
		
		// ctor
		public Customer_TrinketsRow(
				string __ID, 
				string __EN,string __SP) {
			// Trim throws on null, so both text arguments must be non-null; the ID argument is not
			// stored.
			this._EN = __EN.Trim();
			this._SP = __SP.Trim();
		}
		
		public int Length {
			get {
				// Matches the two cases in GetStringDataByIndex: 0 is EN and 1 is SP.
				return 2;
			}
		}	
		
		public string this[int i] {
			get {
				return this.GetStringDataByIndex(i);
			}
		}
		
		public string GetStringDataByIndex(int index) {
			string return_val = string.Empty;
			// Any index other than 0 or 1 matches no case and returns string.Empty rather than
			// throwing.
			switch(index){
				
				case 0:
				return_val = this._EN.ToString();
				break;
				
				
				case 1:
				return_val = this._SP.ToString();
				break;
				
				
			}
			return return_val;
		}

		public string GetStringData(string colID) {
			string return_val = string.Empty;
			// Keys are case-sensitive and have no leading underscore, so "en" or "_EN" return
			// string.Empty.
			switch(colID){
			
				case "EN":
				return_val = this._EN.ToString();
				break;
				
				
				case "SP":
				return_val = this._SP.ToString();
				break;
				
				
			}
			return return_val;
		}
		
		/// <summary>
		/// Produces "{EN : a} {SP : b} ", with a trailing space.
		/// </summary>
		public override string ToString() {
			string s = string.Empty;
			s += "{EN : " + this._EN.ToString() + "} ";
			s += "{SP : " + this._SP.ToString() + "} ";
			return s;
		}
	}
}
