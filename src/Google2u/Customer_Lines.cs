/*
 * Holds a fixed table of customer dialogue rows that the private constructor builds once and the
 * static Instance property hands out. Rows are stored in Rows in the same order as the rowIds
 * enumeration. Every accessor therefore turns an enum value, or a string parsed into one, into a
 * plain list index. The string accessors send names that fail to resolve to Unity's error log and
 * return null.
 */
namespace Google2u {
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	
	/// <summary>
	/// Implements IGoogle2uDB. The class is sealed and its constructor is private, so the nested
	/// holder below creates the only instance.
	/// </summary>
	public sealed class Customer_Lines : IGoogle2uDB {
		/// <summary>
		/// Row names in the same order as rowIds and as the rows the constructor adds: 100 customer
		/// entries from Customer_0_0 to Customer_9_9, then nine Generic entries, 109 in all. The
		/// accessors look rows up through rowIds, not through this array, so this array's order has
		/// to be kept matching by hand.
		/// </summary>
		public string[] rowNames = new string[] {
				"Customer_0_0",
				"Customer_0_1",
				"Customer_0_2",
				"Customer_0_3",
				"Customer_0_4",
				"Customer_0_5",
				"Customer_0_6",
				"Customer_0_7",
				"Customer_0_8",
				"Customer_0_9",
				"Customer_1_0",
				"Customer_1_1",
				"Customer_1_2",
				"Customer_1_3",
				"Customer_1_4",
				"Customer_1_5",
				"Customer_1_6",
				"Customer_1_7",
				"Customer_1_8",
				"Customer_1_9",
				"Customer_2_0",
				"Customer_2_1",
				"Customer_2_2",
				"Customer_2_3",
				"Customer_2_4",
				"Customer_2_5",
				"Customer_2_6",
				"Customer_2_7",
				"Customer_2_8",
				"Customer_2_9",
				"Customer_3_0",
				"Customer_3_1",
				"Customer_3_2",
				"Customer_3_3",
				"Customer_3_4",
				"Customer_3_5",
				"Customer_3_6",
				"Customer_3_7",
				"Customer_3_8",
				"Customer_3_9",
				"Customer_4_0",
				"Customer_4_1",
				"Customer_4_2",
				"Customer_4_3",
				"Customer_4_4",
				"Customer_4_5",
				"Customer_4_6",
				"Customer_4_7",
				"Customer_4_8",
				"Customer_4_9",
				"Customer_5_0",
				"Customer_5_1",
				"Customer_5_2",
				"Customer_5_3",
				"Customer_5_4",
				"Customer_5_5",
				"Customer_5_6",
				"Customer_5_7",
				"Customer_5_8",
				"Customer_5_9",
				"Customer_6_0",
				"Customer_6_1",
				"Customer_6_2",
				"Customer_6_3",
				"Customer_6_4",
				"Customer_6_5",
				"Customer_6_6",
				"Customer_6_7",
				"Customer_6_8",
				"Customer_6_9",
				"Customer_7_0",
				"Customer_7_1",
				"Customer_7_2",
				"Customer_7_3",
				"Customer_7_4",
				"Customer_7_5",
				"Customer_7_6",
				"Customer_7_7",
				"Customer_7_8",
				"Customer_7_9",
				"Customer_8_0",
				"Customer_8_1",
				"Customer_8_2",
				"Customer_8_3",
				"Customer_8_4",
				"Customer_8_5",
				"Customer_8_6",
				"Customer_8_7",
				"Customer_8_8",
				"Customer_8_9",
				"Customer_9_0",
				"Customer_9_1",
				"Customer_9_2",
				"Customer_9_3",
				"Customer_9_4",
				"Customer_9_5",
				"Customer_9_6",
				"Customer_9_7",
				"Customer_9_8",
				"Customer_9_9",
				"Generic_25",
				"Generic_26",
				"Generic_28",
				"Generic_29",
				"Generic_55",
				"Generic_66",
				"Generic_73",
				"Generic_94",
				"Generic_97"};
		
		/// <summary>
		/// Index i holds the row whose rowIds value is i; for example, index 100 is Generic_25. The
		/// list is public and mutable, and inserting or removing an entry shifts every later index,
		/// so enum lookups would land on the wrong row.
		/// </summary>
		public List<Customer_LinesRow> Rows = new List<Customer_LinesRow>();
		
		// db singleton instance getter
		private class NestedCustomer_Lines {
			/// <summary>
			/// The runtime runs this static initializer once, so the single instance is built a
			/// single time without explicit locking.
			/// </summary>
			internal static readonly Customer_Lines instance = new Customer_Lines();
		}
		
		/// <summary>
		/// Member values run from 0 to 108 in declaration order and double as indexes into Rows.
		/// Customer_a_b has value a*10+b, so Customer_3_7 is 37. Generic_25 through Generic_97 take
		/// 100 to 108 whatever number their name carries.
		/// </summary>
		public enum rowIds {
			Customer_0_0,
			Customer_0_1,
			Customer_0_2,
			Customer_0_3,
			Customer_0_4,
			Customer_0_5,
			Customer_0_6,
			Customer_0_7,
			Customer_0_8,
			Customer_0_9,
			Customer_1_0,
			Customer_1_1,
			Customer_1_2,
			Customer_1_3,
			Customer_1_4,
			Customer_1_5,
			Customer_1_6,
			Customer_1_7,
			Customer_1_8,
			Customer_1_9,
			Customer_2_0,
			Customer_2_1,
			Customer_2_2,
			Customer_2_3,
			Customer_2_4,
			Customer_2_5,
			Customer_2_6,
			Customer_2_7,
			Customer_2_8,
			Customer_2_9,
			Customer_3_0,
			Customer_3_1,
			Customer_3_2,
			Customer_3_3,
			Customer_3_4,
			Customer_3_5,
			Customer_3_6,
			Customer_3_7,
			Customer_3_8,
			Customer_3_9,
			Customer_4_0,
			Customer_4_1,
			Customer_4_2,
			Customer_4_3,
			Customer_4_4,
			Customer_4_5,
			Customer_4_6,
			Customer_4_7,
			Customer_4_8,
			Customer_4_9,
			Customer_5_0,
			Customer_5_1,
			Customer_5_2,
			Customer_5_3,
			Customer_5_4,
			Customer_5_5,
			Customer_5_6,
			Customer_5_7,
			Customer_5_8,
			Customer_5_9,
			Customer_6_0,
			Customer_6_1,
			Customer_6_2,
			Customer_6_3,
			Customer_6_4,
			Customer_6_5,
			Customer_6_6,
			Customer_6_7,
			Customer_6_8,
			Customer_6_9,
			Customer_7_0,
			Customer_7_1,
			Customer_7_2,
			Customer_7_3,
			Customer_7_4,
			Customer_7_5,
			Customer_7_6,
			Customer_7_7,
			Customer_7_8,
			Customer_7_9,
			Customer_8_0,
			Customer_8_1,
			Customer_8_2,
			Customer_8_3,
			Customer_8_4,
			Customer_8_5,
			Customer_8_6,
			Customer_8_7,
			Customer_8_8,
			Customer_8_9,
			Customer_9_0,
			Customer_9_1,
			Customer_9_2,
			Customer_9_3,
			Customer_9_4,
			Customer_9_5,
			Customer_9_6,
			Customer_9_7,
			Customer_9_8,
			Customer_9_9,
			/// <summary>
			/// Value 100, the first past the hundred customer members, so it maps to the first
			/// Generic row the constructor adds.
			/// </summary>
			Generic_25,
			Generic_26,
			Generic_28,
			Generic_29,
			Generic_55,
			Generic_66,
			Generic_73,
			Generic_94,
			Generic_97}
		;
		
		/// <summary>
		/// Adds one row per rowIds member, in enum order. Each call passes the row name, the first
		/// text column, then the second. Moving, adding or dropping a line here without the same
		/// change to rowIds and rowNames misaligns every lookup from that point on.
		/// </summary>
		private Customer_Lines() {
			// Customer rows fill only the first text column and pass string.Empty for the second.
			this.Rows.Add(new Customer_LinesRow("Customer_0_0","In a town full of trends, I remain classic.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_0_1","Elegance is beauty that never fades.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_0_2","I\'m nicer when I like my outfit.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_0_3","I wish I was like the rest of you.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_0_4","It\u00b4I have to apply my lipstick after a bunnybun, but it\'s fun",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_0_5","I can\'t afford to be seen near the bakery, but these pastries!",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_0_6","Money cannot buy class, just pastries.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_0_7","Always be picky with your clothes, time, and food specially.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_0_8","I\u00b4m always happy, but not too much as it\'s not classy.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_0_9","I feel super sassy when i look extra classy.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_1_0","A cool cat need to keep itself fresh and fat.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_1_1","I was a spy for the cupcake battalions years ago... ",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_1_2","Don\u00b4t tell anyone about the spy thing.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_1_3","Pastries leave me all frisky and wishing i had a yarn ball.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_1_4","These pastries help me forget about the buttercup battalion days.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_1_5","I was the best of them... No one suspected anything.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_1_6","I pretended to be a puma for 8 long years.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_1_7","It\u00b4I have to reapply my lipstick after a bunnybun, but it\'s fun",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_1_8","The operation was called \"flying cat & crouching puma\".",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_1_9","Sometimes I miss pretending I\'m not a stray cat.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_2_0","The jelly king summoned me. I\'m providing new tools for the buttercup battalion",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_2_1","Oh my dough! You look just like my cousin back in salty kingdom.",string.Empty));
			// Rows with no text are still added with string.Empty in both columns, so each one
			// keeps its slot and every later index stays aligned with rowIds.
			this.Rows.Add(new Customer_LinesRow("Customer_2_2",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_2_3",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_2_4",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_2_5","My cousin escaped the salty kingdom. I\'ve heard he makes baskets nowadays.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_2_6","Hey, there is no shame in not supporting one sido or the other.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_2_7","I could teach you alchemy for your cooking if you\'d like.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_2_8","The best alchemist I\'ve seen lives in an underwater town far from here.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_2_9","I\'ve helped people travel safely to other dimensions.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_3_0","Grandma \"Mallow\" loves your pastries!",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_3_1","Wanna hear a secret? We\u00b4re actually three marshkids, we\u00b4ve fooled everyone!",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_3_2","I\u00b4m the brains of the operation, that\'s why I\'m on the top.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_3_3","Dad hasn\'t come back in 14 months. The starjelly battalion must that fun!",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_3_4","We\'re here getting pastries while dad has all the fun fighting the salty empire.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_3_5","I got tired of people saying I\u00b4m the sweetest thing. I\u00b4m a marshkid, duh!",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_3_6","It\'s funny how your pastries get all rumbly in my tummy!",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_3_7","There is a ghost in my bedroom. He\'s pretty fun!",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_3_8","I\u00b4m always looking how to pull the best prank.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_3_9","My brothers and I swore to join the sweetest battalion when we grow up.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_4_0","I guarded the previous salt king honourably. Many many years before the war.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_4_1","The law of equivalent interchange has brought these buns upon me!",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_4_2","I have not yet submitted to the salty kingdom. I remain neutral and for the people.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_4_3","Many times I have seen the face of the cake wars. The pastries help to forget.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_4_4","I\'ve tried transmuting some of your pastries together.  It did not taste good.",string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_4_5","No one here seems to know the current salt king is the salt prince in disguise.",string.Empty));
			// From here through Customer_9_9, every row is added with empty text in both columns.
			this.Rows.Add(new Customer_LinesRow("Customer_4_6",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_4_7",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_4_8",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_4_9",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_5_0",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_5_1",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_5_2",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_5_3",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_5_4",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_5_5",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_5_6",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_5_7",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_5_8",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_5_9",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_6_0",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_6_1",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_6_2",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_6_3",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_6_4",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_6_5",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_6_6",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_6_7",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_6_8",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_6_9",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_7_0",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_7_1",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_7_2",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_7_3",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_7_4",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_7_5",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_7_6",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_7_7",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_7_8",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_7_9",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_8_0",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_8_1",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_8_2",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_8_3",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_8_4",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_8_5",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_8_6",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_8_7",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_8_8",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_8_9",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_9_0",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_9_1",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_9_2",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_9_3",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_9_4",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_9_5",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_9_6",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_9_7",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_9_8",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Customer_9_9",string.Empty,string.Empty));
			this.Rows.Add(new Customer_LinesRow("Generic_25","War carves a hole in this tummy...","La guerra hace que de hambre me muera. \u00a1Un panecito porfavor!"));
			this.Rows.Add(new Customer_LinesRow("Generic_26","Buns to feed the war drums.","\u00a1Uy s\u00ed, dame un panec\u00edn!"));
			this.Rows.Add(new Customer_LinesRow("Generic_28","This war can only be forgotten with a jelly bar, or a bun.","Esta guerra solo puede ser olvidada con una golosina morada..."));
			this.Rows.Add(new Customer_LinesRow("Generic_29","Bunnybuns to muffle the war drums nearby.","Todos a la guerra van. Empez\u00f3 todo por un pan..."));
			this.Rows.Add(new Customer_LinesRow("Generic_55","Duty dictates war, but the heart suggests pastries.","\u00a1El deber dicta guerra, pero el coraz\u00f3n pide pan!"));
			this.Rows.Add(new Customer_LinesRow("Generic_66","Desserts is stressed backwards!","Me dijeron que el postre regula los niveles de estr\u00e9s."));
			this.Rows.Add(new Customer_LinesRow("Generic_73","Donut worry, the war will be over soon.","\u00a1La guerra debe terminar pronto, y habr\u00e1 donas para todos!"));
			this.Rows.Add(new Customer_LinesRow("Generic_94","A BunnyBun to muffle the war drums nearby.","Un BunnyBun para olvidar los tambores de guerra."));
			this.Rows.Add(new Customer_LinesRow("Generic_97","This war is like a candy cane. Sweet but twisted!","\u00a1Esta guerra es como un bast\u00f3n de caramelo! Dulcemente retorcida!"));
		}
		
		/// <summary>
		/// Returns the one shared instance, so every caller sees the same Rows list and a change
		/// made through one reference is visible to all.
		/// </summary>
		public static Customer_Lines Instance {
			get {
				return NestedCustomer_Lines.instance;
			}
		}

		#region Accessors
		/// <summary>
		/// Gets a generic row based on a rowID passed in as a string.  This is slower then using the strongly typed enumerator
		/// but in instances where you are dealing with designer determined rows it is necessary.
		/// </summary>
		/// <returns>An object that inherits from IGoogle2uRow.</returns>
		/// <param name="in_RowString">In_row string.</param>
		public IGoogle2uRow GetGenRow(string in_RowString){
			// Stays null unless the lookup succeeds, and that null is what the caller gets for a
			// name that does not resolve.
			IGoogle2uRow return_Row = null;
			try{
				// Enum.Parse without an ignore-case flag is case-sensitive, so "customer_0_0"
				// fails. A numeric string also parses: "5" gives Customer_0_5 and index 5. A
				// number with no member, such as "500", still parses, and then the list indexer
				// throws ArgumentOutOfRangeException.
				return_Row = this.Rows[(int) System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(ArgumentException){
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return return_Row;
		}
		
		/// <summary>
		/// Gets a generic row based on a rowID passed in as member of the db's rowIDs enumeration.
		/// </summary>
		/// <returns>An object that inherits from IGoogle2uRow</returns>
		/// <param name="in_RowID">In_row I.</param>
		public IGoogle2uRow GetGenRow(Customer_Lines.rowIds in_RowID){
			IGoogle2uRow return_Row = null;
			try{
				// The cast yields the member's declared value; for example, Generic_97 becomes
				// index 108, the last row.
				return_Row = this.Rows[(int)in_RowID];
			}
			catch(KeyNotFoundException key_not_found){
				Debug.LogError(in_RowID + " not found: " + key_not_found.Message);
			}
			return return_Row;	
		}
		
		/// <summary>
		/// Gets a strongly typed row from the database based on the rowIDs enumeration.
		/// </summary>
		/// <returns>Customer_LinesRow.</returns>
		/// <param name="in_RowID">In_row I.</param>
		public Customer_LinesRow GetRow(Customer_Lines.rowIds in_RowID){
			Customer_LinesRow return_Row = null;
			try{
				// Customer_0_0 gives index 0 and Customer_9_9 gives index 99.
				return_Row = this.Rows[(int)in_RowID];
			}
			catch(KeyNotFoundException key_not_found){
				Debug.LogError(in_RowID + " not found: " + key_not_found.Message);
			}
			return return_Row;
		}
		
		/// <summary>
		/// Gets a strongly typed row from the database based on a row member's string name.
		/// </summary>
		/// <returns>Customer_LinesRow</returns>
		/// <param name="in_RowString">In_row string.</param>
		public Customer_LinesRow GetRow(string in_RowString){
			Customer_LinesRow return_Row = null;
			try{
				// Enum.Parse returns an object, which is unboxed to int before indexing;
				// "Generic_55" parses to 104 and selects that row.
				return_Row = this.Rows[(int) System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(ArgumentException){
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return return_Row;
		}
		#endregion
	}
}
