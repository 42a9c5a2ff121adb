/*
 * Holds two fixed bilingual text tables, each row pairing an English string with a Spanish one:
 * one table of 87 short lines and one of 18 longer messages. Each table is a lazily created
 * singleton whose private constructor fills a row list in the same order as its rowIds enum, so an
 * enum member's integer value is also its list index. Callers look rows up by enum value or by
 * enum name, getting either the concrete row type (GetRow) or the row interface (GetGenRow). A
 * name string is turned into the enum with Enum.Parse, and a name outside the enum logs an error
 * and yields null.
 */
namespace Google2u
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;

    /// <summary>
    /// One row of the line table, holding an English and a Spanish string that are both trimmed
    /// when the row is built. The Serializable attribute lets its public fields be serialized.
    /// </summary>
    [Serializable]
	public class Generic_LinesRow : IGoogle2uRow
	{
		// Fields, properties
		public string _EN;
		/// <summary>
		/// A row keeps only these two strings. Its identity is its position in the table's Rows
		/// list, not anything stored on the row.
		/// </summary>
		public string _SP;

		// Constructor, init all values
		public Generic_LinesRow( string __ID, string __EN, string __SP )
		{
			// Trim removes leading and trailing whitespace. For example, "Time to get dessert! "
			// with its trailing space is stored as "Time to get dessert!". Callers therefore never
			// see padding that was present in the source text.
			this._EN = __EN.Trim();
			this._SP = __SP.Trim();
		}

		// IGoogle2uRow interface
		public int Length { get { return 2; } }
		/// <summary>
		/// Delegates to GetStringDataByIndex, so row[0] is English and row[1] is Spanish. Any other
		/// index, including negative values or Length itself, gives an empty string instead of
		/// throwing.
		/// </summary>
		public string this[int i] { get { return GetStringDataByIndex( i ); } }

		/// <summary>
		/// Column order matches Length: 0 is English, 1 is Spanish.
		/// </summary>
		public string GetStringDataByIndex(int index) {
		switch( index )
		{
			case 0: { return _EN.ToString(); }
			case 1: { return _SP.ToString(); }
			// Catches every index outside 0..1, so a caller looping past Length gets empty strings
			// rather than an exception.
			default: { return string.Empty; }
		}

		}

		/// <summary>
		/// Column lookup by header name is an exact, case-sensitive match on "EN" or "SP". Any
		/// other value, such as "en" or "Spanish", falls to the default and returns an empty
		/// string.
		/// </summary>
		public string GetStringData(string colID) {
		switch( colID )
		{
			case "EN": { return _EN.ToString(); }
			case "SP": { return _SP.ToString(); }
			default: { return string.Empty; }
		}

		}

		/// <summary>
		/// Builds a debug string with one brace block per column, each followed by a space. For
		/// Generic_0 it starts "{EN : Greetings!} " and then adds the SP block, so the result
		/// always ends with a trailing space.
		/// </summary>
		public override string ToString()
		{
			string result = string.Empty;

			result += "{EN : " + _EN.ToString() + "} ";
			result += "{SP : " + _SP.ToString() + "} ";
			return result;
		}
	}

	/// <summary>
	/// Singleton table of the 87 line rows. The rowIds enum, the rowNames array and the Rows list
	/// must keep the same order and count, because every lookup casts an enum value to int and uses
	/// it directly as a list index.
	/// </summary>
	public sealed class Generic_Lines : IGoogle2uDB
	{
		// Enum row names
		public enum rowIds
		{
			/// <summary>
			/// Members have no explicit values, so Generic_0 is 0 and each following member is one
			/// more, ending with Generic_86 at 86. That integer is the row's index in Rows.
			/// Inserting a member anywhere but the end shifts every later index out of step with
			/// the list.
			/// </summary>
			Generic_0,
			Generic_1,
			Generic_2,
			Generic_3,
			Generic_4,
			Generic_5,
			Generic_6,
			Generic_7,
			Generic_8,
			Generic_9,
			Generic_10,
			Generic_11,
			Generic_12,
			Generic_13,
			Generic_14,
			Generic_15,
			Generic_16,
			Generic_17,
			Generic_18,
			Generic_19,
			Generic_20,
			Generic_21,
			Generic_22,
			Generic_23,
			Generic_24,
			Generic_25,
			Generic_26,
			Generic_27,
			Generic_28,
			Generic_29,
			Generic_30,
			Generic_31,
			Generic_32,
			Generic_33,
			Generic_34,
			Generic_35,
			Generic_36,
			Generic_37,
			Generic_38,
			Generic_39,
			Generic_40,
			Generic_41,
			Generic_42,
			Generic_43,
			Generic_44,
			Generic_45,
			Generic_46,
			Generic_47,
			Generic_48,
			Generic_49,
			Generic_50,
			Generic_51,
			Generic_52,
			Generic_53,
			Generic_54,
			Generic_55,
			Generic_56,
			Generic_57,
			Generic_58,
			Generic_59,
			Generic_60,
			Generic_61,
			Generic_62,
			Generic_63,
			Generic_64,
			Generic_65,
			Generic_66,
			Generic_67,
			Generic_68,
			Generic_69,
			Generic_70,
			Generic_71,
			Generic_72,
			Generic_73,
			Generic_74,
			Generic_75,
			Generic_76,
			Generic_77,
			Generic_78,
			Generic_79,
			Generic_80,
			Generic_81,
			Generic_82,
			Generic_83,
			Generic_84,
			Generic_85,
			Generic_86,
		}

		// Singleton
		class Nested { static Nested() {} internal static readonly Generic_Lines instance = new Generic_Lines(); public Nested() {} }
		/// <summary>
		/// Reached only through Nested.instance. Because Nested has an explicit static constructor,
		/// the runtime runs its field initializer on the first access to Nested, which is the first
		/// read of Instance, and runs it only once. This constructor then adds every row in enum
		/// order.
		/// </summary>
		Generic_Lines() {
			// What ties a row to its rowIds member is its position in the list, not the first
			// argument. This first Add lands at index 0, which is the value rowIds.Generic_0 casts
			// to.
			Rows.Add(new Generic_LinesRow( "Generic_0", "Greetings!", "\u00a1Buenos dias!" ));
			Rows.Add(new Generic_LinesRow( "Generic_1", "It sure smells good today!", "\u00a1Hoy huele delicioso!" ));
			Rows.Add(new Generic_LinesRow( "Generic_2", "The customer line out there is crazy!", "\u00a1La fila est\u00e1 de locos!" ));
			Rows.Add(new Generic_LinesRow( "Generic_3", "Time to get dessert! ", "\u00a1Hora del postre!" ));
			Rows.Add(new Generic_LinesRow( "Generic_4", "I must try these buns!", "\u00a1Me urge probar estos bollos!" ));
			Rows.Add(new Generic_LinesRow( "Generic_5", "The town is raging about these buns!", "\u00a1El pueblo est\u00e1 vuelto loco con tus bollos!" ));
			Rows.Add(new Generic_LinesRow( "Generic_6", "I\'ll have one of those, please.", "Me llevo uno de \u00e9sos, por favor." ));
			Rows.Add(new Generic_LinesRow( "Generic_7", "Ohh you have those, my favorite!", "\u00a1Ah! \u00a1S\u00ed tienes de \u00e9sos, mis favoritos!" ));
			Rows.Add(new Generic_LinesRow( "Generic_8", "A bun a day keeps the dark spirits away.", "\u00a1Un bollo al d\u00eda me llena de alegr\u00eda!" ));
			Rows.Add(new Generic_LinesRow( "Generic_9", "May I have one of these? Please and thank you!", "\u00bfMe da unos de \u00e9sos? \u00a1Por favor y gracias!" ));
			Rows.Add(new Generic_LinesRow( "Generic_10", "Oh! So many treats to choose from!", "\u00a1Uuuy! \u00a1No se cu\u00e1l escoger!" ));
			Rows.Add(new Generic_LinesRow( "Generic_11", "Ehhrrm... One of those please!", "Ehhh me da uno de... \u00a1\u00e9sos! \u00a1Por favor!" ));
			Rows.Add(new Generic_LinesRow( "Generic_12", "I can\'t get enough!", "\u00a1No puedo parar de comerlos!" ));
			Rows.Add(new Generic_LinesRow( "Generic_13", "Is it true these buns help you find true love?", "\u00bfEs cierto que estos bollos te gu\u00edan a tu amor verdadero?" ));
			Rows.Add(new Generic_LinesRow( "Generic_14", "A bun with feelings, PLUS filling?! Genius!", "\u00bfUn postre con lindos sentimientos y condimentos deliciosos? \u00a1Perfecto!" ));
			Rows.Add(new Generic_LinesRow( "Generic_15", "Oooh Wee! Gimme\' one please!", "\u00a1Uy s\u00ed, dame un bollito!" ));
			Rows.Add(new Generic_LinesRow( "Generic_16", "Ooh! That smell!  I\'ll have one please!", "Ahh ese aroma. \u00a1Me llevo uno!" ));
			Rows.Add(new Generic_LinesRow( "Generic_17", "I\'ve heard the fillings here are exquisite!", "\u00a1Me han contado que los condimentos son fant\u00e1sticos!" ));
			Rows.Add(new Generic_LinesRow( "Generic_18", "My turn to try one of these famous buns!", "\u00a1Mi oportunidad de probar los famosos bollos!" ));
			Rows.Add(new Generic_LinesRow( "Generic_19", "Morning! One filled with joy, please!", "\u00a1Buen d\u00eda, uno condimentado con alegr\u00eda por favor!" ));
			Rows.Add(new Generic_LinesRow( "Generic_20", "Eennie meennie, miney mo...", "Tin mar\u00edn, do pingü\u00e9..." ));
			Rows.Add(new Generic_LinesRow( "Generic_21", "My tummy needs a bun from this bunny! ", "\u00a1Mi apetito requiere un bollito de conejito!" ));
			Rows.Add(new Generic_LinesRow( "Generic_22", "Can\'t ever get enough of these. A bunny bun please!", "\u00a1Nunca son suficientes, quiero postres con todos los ingredientes!" ));
			Rows.Add(new Generic_LinesRow( "Generic_23", "Rumor has it new recipes are being worked on!", "Escuch\u00e9 que hay nuevas recetas en camino." ));
			Rows.Add(new Generic_LinesRow( "Generic_24", "Nourishment for these awful events.", "En estos tiempos dif\u00edciles es una bendici\u00f3n esta nutrici\u00f3n." ));
			Rows.Add(new Generic_LinesRow( "Generic_25", "The town rejoices with these new food choices!", "\u00a1El pueblo se regocija con tu comida!" ));
			Rows.Add(new Generic_LinesRow( "Generic_26", "These make me feel better!", "\u00a1Este pan siempre me hace sentir mejor!" ));
			Rows.Add(new Generic_LinesRow( "Generic_27", "A wizard told me about their healing properties. Amazing!", "\u00a1Un mago me cont\u00f3 de las propiedades curativas de estos bizcochos!" ));
			Rows.Add(new Generic_LinesRow( "Generic_28", "The magical smell brought me here.", "\u00a1El m\u00e1gico olor me atrajo!" ));
			Rows.Add(new Generic_LinesRow( "Generic_29", "The sugar rush keeps me going!", "\u00a1La az\u00facar me da energ\u00eda! \u00a1Woo!" ));
			Rows.Add(new Generic_LinesRow( "Generic_30", "One with extra feelings and triple sweetness.", "\u00a1Un pan con sentimientos de los m\u00e1s alegres por favor!" ));
			Rows.Add(new Generic_LinesRow( "Generic_31", "My heart needs em\'!", "\u00a1Mi coraz\u00f3n los pide!" ));
			Rows.Add(new Generic_LinesRow( "Generic_32", "Home is where the stomach is!", "El est\u00f3mago es el camino al coraz\u00f3n." ));
			Rows.Add(new Generic_LinesRow( "Generic_33", "A bun a day to keep hunger at bay!", "\u00a1Un postre a diario mantiene al hambre en el armario!" ));
			Rows.Add(new Generic_LinesRow( "Generic_34", "Peace and buns for the color kingdom!", "\u00a1Bollos y amor para el reino del color!" ));
			Rows.Add(new Generic_LinesRow( "Generic_35", "A treat for the body that\'s food for the soul!", "Es un dulce para el cuerpo pero alimento para el alma." ));
			Rows.Add(new Generic_LinesRow( "Generic_36", "Bake the world a better place!", "\u00a1Cocina un mundo mejor!" ));
			Rows.Add(new Generic_LinesRow( "Generic_37", "Cook what makes you happy!", "\u00a1Cocina lo que te haga feliz!" ));
			Rows.Add(new Generic_LinesRow( "Generic_38", "Pastries are the answer, nevermind the question! ", "\u00a1Un pan siempre es la respuesta, sin importar la pregunta!" ));
			Rows.Add(new Generic_LinesRow( "Generic_39", "To give pastries is to give love.", "El dar un pan es dar amor!" ));
			Rows.Add(new Generic_LinesRow( "Generic_40", "One is never enough.", "\u00a1Uno nunca es suficiente!" ));
			Rows.Add(new Generic_LinesRow( "Generic_41", "The thought of pastry makes me hasty.", "Me enojo cuando pido pan y no me dan." ));
			Rows.Add(new Generic_LinesRow( "Generic_42", "Soothing sensations of safety with a pastry!", "Me siento en casa cuando pruebo de esta masa." ));
			Rows.Add(new Generic_LinesRow( "Generic_43", "Your pastry cooking is so dainty looking!", "\u00a1Tus panes siempre se ven muy galanes!" ));
			Rows.Add(new Generic_LinesRow( "Generic_44", "Good news spewn about pastries in this bakery!", "\u00a1Esta panader\u00eda es la noticia del pueblo!" ));
			Rows.Add(new Generic_LinesRow( "Generic_45", "Learn from your mistakes, cook new dishes, and have fun!", "Aprende de tus errores, cocina nuevos platillos y \u00a1divi\u00e9rtete!" ));
			Rows.Add(new Generic_LinesRow( "Generic_46", "Eating is a need. These pastries are a good deed!", "\u00a1Estos panes son una buena obra que curan la zozobra!" ));
			Rows.Add(new Generic_LinesRow( "Generic_47", "A pinch of patience with a dash of kindness.", "Una pizca de paciencia y un poquito de amor." ));
			Rows.Add(new Generic_LinesRow( "Generic_48", "No one is born a great cook. Learn, bake and tend to your customers.", "Nadie nace siendo un gran cocinero. Aprende, cocina y atiende a tus clientes." ));
			Rows.Add(new Generic_LinesRow( "Generic_49", "Cupcakes are muffins that believe in miracles.", "\u00a1Los cupcakes son muffins que creen en los milagros!" ));
			Rows.Add(new Generic_LinesRow( "Generic_50", "Don\'t take the crumbs if you deserve the whole cake!", "\u00a1No vayas por las migajas si mereces todo el pastel!" ));
			Rows.Add(new Generic_LinesRow( "Generic_51", "A recipe still needs love to feed the heart.", "\u00a1Una recta requiere amor para alimentar al coraz\u00f3n!" ));
			Rows.Add(new Generic_LinesRow( "Generic_52", "Chefs don\'t make mistakes, just new recipes.", "\u00a1Los cocineros no cometen errores, s\u00f3lo crean nuevas recetas!" ));
			Rows.Add(new Generic_LinesRow( "Generic_53", "The last haven of sweetness and feelgood!", "\u00a1El \u00faltimo santuario del amor y bienestar!" ));
			Rows.Add(new Generic_LinesRow( "Generic_54", "Coffee is the best companion during the best and worst of times.", "\u00a1El caf\u00e9 es el mejor compa\u00f1ero durante el mejor y peor de los tiempos!" ));
			Rows.Add(new Generic_LinesRow( "Generic_55", "Aside from shapes and color, love is the key ingredient to any recipe", "Formas, colores y bombones. \u00a1Pero el ingrediente secreto es amor!" ));
			Rows.Add(new Generic_LinesRow( "Generic_56", "This town needs your recipes. Fillings, feelings and extra love!", "Este pueblo necesita de tus recetas. \u00a1Condimentos, sentimientos y amor!" ));
			Rows.Add(new Generic_LinesRow( "Generic_57", "Every meal could be your last one. Enjoy the little moments", "Cada comida podria ser \u00faltima. Disfruta los peque\u00f1os momentos." ));
			Rows.Add(new Generic_LinesRow( "Generic_58", "A party without dessert is just a meeting.", "Las fiestas sin pastel son s\u00f3lo reuniones." ));
			Rows.Add(new Generic_LinesRow( "Generic_59", "If you dream it you can bake it!", "Si lo so\u00f1as lo puedes cocinar." ));
			Rows.Add(new Generic_LinesRow( "Generic_60", "Dessert doesn\'t ask questions, it just understands me.", "El postre no te hace preguntas, solo te entiende..." ));
			Rows.Add(new Generic_LinesRow( "Generic_61", "I lost my way. I\'m glad I stumbled onto this bakey!", "Estaba caminando perdido. \u00a1Qu\u00e9 bien que encontr\u00e9 esta panader\u00eda!" ));
			Rows.Add(new Generic_LinesRow( "Generic_62", "The streets are all flowery and powdery!", "\u00a1Las calles est\u00e1n toda polvosas y cubiertas de harina!" ));
			Rows.Add(new Generic_LinesRow( "Generic_63", "Bake it till\' you make it!", "\u00a1Es un mina de oro esta cocina!" ));
			Rows.Add(new Generic_LinesRow( "Generic_64", "The kingdom needs pies, not lies!", "\u00a1El reino necesita de tus comidas, no mentiras!" ));
			Rows.Add(new Generic_LinesRow( "Generic_65", "How\'s it rolling my cinnamon bun?", "\u00bfQu\u00e9 tal te va todo mi bizcocho?" ));
			Rows.Add(new Generic_LinesRow( "Generic_66", "Life is too short to not have a second dessert.", "La vida es muy corta para no comer un segundo postre." ));
			Rows.Add(new Generic_LinesRow( "Generic_67", "Every next level of your life will demand a different version of yourself.", "Cada siguiente nivel de la vida requiere una versi\u00f3n nueva de ti." ));
			Rows.Add(new Generic_LinesRow( "Generic_68", "Friends buy you lunch. Best friends give you pastries!", "Los amigos te traen el almuerzo. \u00a1Los mejores amigos te invitan el postre!" ));
			Rows.Add(new Generic_LinesRow( "Generic_69", "Baking the town a better place, with good feelings, smells and tastes.", "\u00a1Est\u00e1s horneando un pueblo m\u00e1s feliz, lleno de sentimientos y condimentos lindos!" ));
			Rows.Add(new Generic_LinesRow( "Generic_70", "First the shape, then a filling, with a finishing touch of love goo!", "Primero la forma, luego el condimento y terminamos con mucho amor, \u00bfcierto?" ));
			Rows.Add(new Generic_LinesRow( "Generic_71", "Whip it! Whip it good!", "\u00a1Hornea, pero con amor!" ));
			Rows.Add(new Generic_LinesRow( "Generic_72", "Chef, What\'s the secret?! Love, feelings, or shape?", "\u00bfChef, cu\u00e1l es el secreto? \u00bfamor, sentimientos o formas?" ));
			Rows.Add(new Generic_LinesRow( "Generic_73", "True love is like butter: There\'s no substitute!", "El amor verdadero es como la mantequilla: \u00a1No hay un substituto!" ));
			Rows.Add(new Generic_LinesRow( "Generic_74", "Pie season is right around the corner.", "\u00a1Ya se viene la temporada de pay!" ));
			Rows.Add(new Generic_LinesRow( "Generic_75", "Not every bun is good, but there is something good in each of them.", "No todos los bollos son buenos, pero hay algo bueno en cada uno." ));
			Rows.Add(new Generic_LinesRow( "Generic_76", "Eggs are better enjoyed in cake!", "\u00a1Los huevos saben mejor cuando est\u00e1n en un pastel!" ));
			Rows.Add(new Generic_LinesRow( "Generic_77", "When life gives you lemons, make lemon pie!", "\u00a1Cuando la vida da limones, haz un pay de lim\u00f3n!" ));
			Rows.Add(new Generic_LinesRow( "Generic_78", "Cake is for life, not just birthdays.", "\u00a1El pastel es para toda la vida, no solo en cumplea\u00f1os!" ));
			Rows.Add(new Generic_LinesRow( "Generic_79", "Coffee and friends. The perfect blend!", "Cafe y amigos. \u00a1La mezcla perfecta!" ));
			Rows.Add(new Generic_LinesRow( "Generic_80", "Coffee is always a good idea.", "\u00a1El caf\u00e9 siempre es buena idea!" ));
			Rows.Add(new Generic_LinesRow( "Generic_81", "It\'s food for the soul.", "\u00a1Es comida para el alma!" ));
			Rows.Add(new Generic_LinesRow( "Generic_82", "Don\'t be afraid to take whisks!", "\u00a1No tengas miedo de tomar riesgos!" ));
			Rows.Add(new Generic_LinesRow( "Generic_83", "I like your jam, great pastries!", "\u00a1Me gusta tu estilo, qu\u00e9 buen pastelillo!" ));
			Rows.Add(new Generic_LinesRow( "Generic_84", "I like big buns and I cannot lie!", "Me gustan los bollos grandes y no puedo puedo mentir." ));
			Rows.Add(new Generic_LinesRow( "Generic_85", "Excellent pastries and memories.", "Excelentes bizcochos y excelentes memorias." ));
			// This last Add lands at index 86, so Rows.Count is 87. That matches the enum member
			// count and the 87-entry rowNames array.
			Rows.Add(new Generic_LinesRow( "Generic_86", "The cake was not a lie!", "\u00a1El pastel no era una mentira!" ));
		}

		/// <summary>
		/// Every caller shares this one instance and its Rows list, so any change to the list made
		/// through one reference is seen by all callers.
		/// </summary>
		public static Generic_Lines Instance { get { return Nested.instance; } }

		// Public mothods	

		/// <summary>
		/// Gets a row using its id (string).
		/// </summary>
		public IGoogle2uRow GetGenRow( string in_RowString )
		{
			// Stays null unless the lookup succeeds, so callers must handle a null result for an
			// unknown name.
			IGoogle2uRow returnValue = null;

			try
			{
				// Enum.Parse turns the name into its rowIds member, matching case by default, and
				// the cast gives the list index. For example, "Generic_12" parses to 12 and
				// returns the 13th row added by the constructor.
				returnValue = Rows[ (int)System.Enum.Parse( typeof( rowIds ), in_RowString ) ];
			}
			catch( System.ArgumentException )
			{
				// Enum.Parse signals a name that is not a rowIds member with ArgumentException. A
				// null name raises ArgumentNullException, which derives from ArgumentException, so
				// it ends here too. In both cases the error is logged and null is returned.
				Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
			}
			
			return returnValue;
		}

		/// <summary>
		/// Gets a row using its id (enum value).
		/// </summary>
		public IGoogle2uRow GetGenRow( rowIds in_RowID )
		{
			IGoogle2uRow returnValue = null;

			try
			{
				// The enum value is cast straight to an index, so this relies on rowIds and Rows
				// sharing the same order. For example, Generic_40 reads Rows[40].
				returnValue = Rows[ (int)in_RowID ];
			} 
			catch( KeyNotFoundException k )
			{
				Debug.LogError( in_RowID + " not found: " + k.Message );
			}

			return returnValue;
		}

	/// <summary>
	/// Same lookup as GetGenRow with an enum, but returns the concrete row type, so callers can
	/// read _EN and _SP directly without going through the interface.
	/// </summary>
	public Generic_LinesRow GetRow( rowIds in_RowID )
	{
		Generic_LinesRow returnValue = null;
		
		try
		{
			// Same direct cast; Generic_86 reads the last row, Rows[86].
			returnValue = Rows[ (int)in_RowID ];
		}
		catch( KeyNotFoundException k )
		{
			Debug.LogError( in_RowID + " not found: " + k.Message );
		}
		
		return returnValue;
	}
	
	/// <summary>
	/// Gets a row using its id (string).
	/// </summary>
	public Generic_LinesRow GetRow( string in_RowString )
	{
		// String form of GetRow: it follows the same parse-then-index path and gives the same
		// logged error and null result for names outside rowIds.
		Generic_LinesRow returnValue = null;
		
		try
		{
			// For example, "Generic_3" parses to 3 and returns the row whose English text was
			// trimmed to "Time to get dessert!".
			returnValue = Rows[ (int)System.Enum.Parse( typeof( rowIds ), in_RowString ) ];
		}
		catch( System.ArgumentException )
		{
			Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
		}
		
		return returnValue;
	}

    // Rows
    public string[] rowNames = new string[87]{"Generic_0", "Generic_1", "Generic_2", "Generic_3", "Generic_4", "Generic_5", "Generic_6", "Generic_7", "Generic_8", "Generic_9", "Generic_10", "Generic_11", "Generic_12", "Generic_13", "Generic_14", "Generic_15", "Generic_16", "Generic_17", "Generic_18", "Generic_19", "Generic_20", "Generic_21", "Generic_22", "Generic_23", "Generic_24", "Generic_25", "Generic_26", "Generic_27", "Generic_28", "Generic_29", "Generic_30", "Generic_31", "Generic_32", "Generic_33", "Generic_34", "Generic_35", "Generic_36", "Generic_37", "Generic_38", "Generic_39", "Generic_40", "Generic_41", "Generic_42", "Generic_43", "Generic_44", "Generic_45", "Generic_46", "Generic_47", "Generic_48", "Generic_49", "Generic_50", "Generic_51", "Generic_52", "Generic_53", "Generic_54", "Generic_55", "Generic_56", "Generic_57", "Generic_58", "Generic_59", "Generic_60", "Generic_61", "Generic_62", "Generic_63", "Generic_64", "Generic_65", "Generic_66", "Generic_67", "Generic_68", "Generic_69", "Generic_70", "Generic_71", "Generic_72", "Generic_73", "Generic_74", "Generic_75", "Generic_76", "Generic_77", "Generic_78", "Generic_79", "Generic_80", "Generic_81", "Generic_82", "Generic_83", "Generic_84", "Generic_85", "Generic_86"};

	/// <summary>
	/// Row storage, filled only by the constructor in rowIds order. The rowNames array above lists
	/// the same ids in the same order, so rowNames[i] names Rows[i]. The list is public; inserting,
	/// removing or reordering entries breaks the enum-to-index mapping for every lookup.
	/// </summary>
	public List<Generic_LinesRow> Rows = new List<Generic_LinesRow>();
	}
	/// <summary>
	/// Row type for the message table. It has the same shape and behavior as the line row: two
	/// trimmed strings, English at index 0 and Spanish at index 1, also reachable by "EN" and "SP".
	/// </summary>
	[Serializable]
	public class TutorialRow : IGoogle2uRow
	{
		// Fields, properties
		public string _EN;
		public string _SP;

		// Constructor, init all values
		public TutorialRow( string __ID, string __EN, string __SP )
		{
			// Trim also strips leading and trailing newlines. For example, first_book_1 is stored
			// without its opening and closing "\n", while the interior "\n\n" in tutorial_2 is
			// kept.
			this._EN = __EN.Trim();
			this._SP = __SP.Trim();
		}

		// IGoogle2uRow interface
		public int Length { get { return 2; } }
		public string this[int i] { get { return GetStringDataByIndex( i ); } }

		public string GetStringDataByIndex(int index) {
		switch( index )
		{
			case 0: { return _EN.ToString(); }
			case 1: { return _SP.ToString(); }
			default: { return string.Empty; }
		}

		}

		/// <summary>
		/// Same exact, case-sensitive header match as the line row; any other column name returns
		/// an empty string.
		/// </summary>
		public string GetStringData(string colID) {
		switch( colID )
		{
			case "EN": { return _EN.ToString(); }
			case "SP": { return _SP.ToString(); }
			default: { return string.Empty; }
		}

		}

		/// <summary>
		/// Same two-block debug format as the line row, with a trailing space after each block.
		/// </summary>
		public override string ToString()
		{
			string result = string.Empty;

			result += "{EN : " + _EN.ToString() + "} ";
			result += "{SP : " + _SP.ToString() + "} ";
			return result;
		}
	}

	/// <summary>
	/// Singleton table of the 18 message rows. The same rule applies: rowIds order, rowNames order
	/// and the order of the constructor's Add calls must match, because an enum value is used as
	/// the list index.
	/// </summary>
	public sealed class Tutorial : IGoogle2uDB
	{
		// Enum row names
		public enum rowIds
		{
			/// <summary>
			/// Members take implicit values 0 to 17. tutorial_1 through tutorial_12 take 0–11, so
			/// each of those is one higher in its name than its index: tutorial_1 is Rows[0] and
			/// tutorial_12 is Rows[11]. first_book_1 is 12 and tutorial_newbakery is 17.
			/// </summary>
			tutorial_1,
			tutorial_2,
			tutorial_3,
			tutorial_4,
			tutorial_5,
			tutorial_6,
			tutorial_7,
			tutorial_8,
			tutorial_9,
			tutorial_10,
			tutorial_11,
			tutorial_12,
			/// <summary>
			/// The members from here on have names unrelated to numbering, so their index comes
			/// only from their position in the enum: first_book_1 is 12, first_book_2 is 13,
			/// first_trinket is 14.
			/// </summary>
			first_book_1,
			first_book_2,
			first_trinket,
			unknown_pastry,
			first_picture,
			tutorial_newbakery,
		}

		// Singleton
		class Nested { static Nested() {} internal static readonly Tutorial instance = new Tutorial(); public Nested() {} }
		/// <summary>
		/// Adds rows in enum order; the 13th Add (first_book_1) lands at index 12, as its enum
		/// value requires. Moving any Add line without moving its enum member makes lookups return
		/// a different message.
		/// </summary>
		Tutorial() {
			Rows.Add(new TutorialRow( "tutorial_1", "Today is the grand opening of my new bakery. Customers should arrive soon, so let\'s get baking!", "\u00a1Hoy es la gran inauguraci\u00f3n de mi nueva panaderia! Deberian de llegar clientes pronto! \u00a1A hornear!" ));
			Rows.Add(new TutorialRow( "tutorial_2", "The most important thing when baking is cooking with FEELING.\n\nFEELINGS are what give SHAPE to baked goods.", "La parte m\u00e1s importante de hornear es cocinar con SENTIMIENTO.\nLos SENTIMIENTOS dan FORMA a los productos horneados." ));
			Rows.Add(new TutorialRow( "tutorial_3", "FILLINGS on the other hand define their COLOR and flavor.", "Por otra parte los CONDIMENTOS definen el COLOR y el sabor." ));
			Rows.Add(new TutorialRow( "tutorial_4", "Just one more step to go, gotta mix the ingredients into one tasty pastry!", "Solo un paso m\u00e1s para terminar. \u00a1Hay que mezclar los ingredientes para hacer un delicioso pastelillo!" ));
			Rows.Add(new TutorialRow( "tutorial_5", "Grandma would be proud! Another perfect BunnyBun!", "\u00a1Abuela estar\u00eda orgullosa! \u00a1Otro BunnyBun perfecto!" ));
			Rows.Add(new TutorialRow( "tutorial_6", "My first customer! It\'s important to bake them what they want. Nobody wants unhappy customers.", "\u00a1Mi primer cliente! Es importante hornear lo que ellos quieren. Nadie quiere clientes inconformes." ));
			Rows.Add(new TutorialRow( "tutorial_7", "Yay! A happy customer is a loyal customer!", "\u00a1Yay! \u00a1Un cliente feliz es un cliente leal!" ));
			Rows.Add(new TutorialRow( "tutorial_8", "Customers who get exactly what they order will give me a generous tip.", "Los clientes que obtienen exactamente lo que ordenaron me daran una propina generosa." ));
			Rows.Add(new TutorialRow( "tutorial_9", "Sweet, new ingredients! That means more delicious pastries.", "\u00a1Grandioso, nuevos ingredientes! Puedo hacer mas tipos de pastelillos." ));
			Rows.Add(new TutorialRow( "tutorial_10", "Every time I fulfill an order correctly i\'m making my customers happy.", "Cada que se completa correctamente un pedido hago más felices a mis clientes." ));
			Rows.Add(new TutorialRow( "tutorial_11", "Oooof! Baking all that was intense but rewarding! I\'m going to take a power nap to recover from all that work!", "\u00a1Uuuf! \u00a1Hornear todo fue intenso, pero satisfactorio Tomar\u00e9 una siesta bien merecida!" ));
			Rows.Add(new TutorialRow( "tutorial_12", "I\'m going to keep cooking the most delicious pastries until this shop becomes the best in town! But for now I\'m exhausted and I deserve a good rest.", "\u00a1Seguir\u00e9 preparando los pastelillos m\u00e1s deliciosos hasta que esta panader\u00eda sea la mejor del pueblo! Por ahora estoy agotado, merezco un buen descanso!" ));
			Rows.Add(new TutorialRow( "first_book_1", "\nI finally have enough money to upgrade my cookbook! It will unlock ingredients to make new and exciting combinations!\n", "\u00a1Finalmente tengo suficiente dinero para mejorar mi recetario! Descubrir\u00e9 ingredientes que me permitan hacer nuevas y deliciosas combinaciones!" ));
			Rows.Add(new TutorialRow( "first_book_2", "This is important because customers will expect fresh new products the happier they become.", "Es importante porque los clientes esperan nuevas recetas y productos entre m\u00e1s leales sean." ));
			Rows.Add(new TutorialRow( "first_trinket", "\nWow! My pastries made them so happy that they gave me a meaningful gift, I shall continue to improve people\'s lives through cooking.", "\u00a1Wow! \u00a1Mis pastelitos gustaron tanto que me dieron un recuerdo! Seguir\u00e9 alegrando la vida del pueblo con mis pastelillos." ));
			Rows.Add(new TutorialRow( "unknown_pastry", "Huh, interesting... The customer is asking for something I can\'t bake yet. I must get a new cookbook soon or I won\'t be able to fulfill their orders.", "Hmm, Interesante... El cliente me pide algo que no puedo cocinar todavía. \u00a1Deber\u00eda de comprar otro recetario pronto para poder cumplir cualquier pedido!" ));
			Rows.Add(new TutorialRow( "first_picture", "I can\'t believe we\'ve shared so much together. This photo will forever remind me of the good times.", "\u00a1No puedo creer que hemos compartido tanto juntos! Esta foto traer\u00e1 hermosas memorias por siempre." ));
			// Last Add, index 17, making Rows.Count 18 to match the enum and the 18-entry rowNames
			// array.
			Rows.Add(new TutorialRow( "tutorial_newbakery", "I have all the cookbooks for this bakery and all my beloved customers are in the picture. My job here is done!", "Tengo todos los recetarios y fotos con los más estimados de mis clientes. ¡Mi trabajo aqui esta hecho!" ));
		}

		/// <summary>
		/// Same lazy, once-only creation through Nested as the line table, triggered by the first
		/// read of this property.
		/// </summary>
		public static Tutorial Instance { get { return Nested.instance; } }

		// Public mothods	

		/// <summary>
		/// Gets a row using its id (string).
		/// </summary>
		public IGoogle2uRow GetGenRow( string in_RowString )
		{
			IGoogle2uRow returnValue = null;

			try
			{
				// For example, "first_trinket" parses to 14 and returns Rows[14], the 15th row
				// added. A name such as "tutorial_13" is not a member and takes the logged-error
				// path.
				returnValue = Rows[ (int)System.Enum.Parse( typeof( rowIds ), in_RowString ) ];
			}
			catch( System.ArgumentException )
			{
				Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
			}
			
			return returnValue;
		}

		/// <summary>
		/// Gets a row using its id (enum value).
		/// </summary>
		public IGoogle2uRow GetGenRow( rowIds in_RowID )
		{
			IGoogle2uRow returnValue = null;

			try
			{
				// The cast relies on enum order matching list order, so unknown_pastry (15) reads
				// Rows[15].
				returnValue = Rows[ (int)in_RowID ];
			} 
			catch( KeyNotFoundException k )
			{
				Debug.LogError( in_RowID + " not found: " + k.Message );
			}

			return returnValue;
		}

	/// <summary>
	/// Typed enum lookup, returning the concrete row type for direct field access.
	/// </summary>
	public TutorialRow GetRow( rowIds in_RowID )
	{
		TutorialRow returnValue = null;
		
		try
		{
			// Direct cast index, the same path as GetGenRow's enum overload.
			returnValue = Rows[ (int)in_RowID ];
		}
		catch( KeyNotFoundException k )
		{
			Debug.LogError( in_RowID + " not found: " + k.Message );
		}
		
		return returnValue;
	}
	
	/// <summary>
	/// Gets a row using its id (string).
	/// </summary>
	public TutorialRow GetRow( string in_RowString )
	{
		// Stays null unless parsing and indexing both succeed.
		TutorialRow returnValue = null;
		
		try
		{
			// Same parse-then-index path; "tutorial_newbakery" parses to 17, the last row.
			returnValue = Rows[ (int)System.Enum.Parse( typeof( rowIds ), in_RowString ) ];
		}
		catch( System.ArgumentException )
		{
			Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
		}
		
		return returnValue;
	}

    // Rows
    public string[] rowNames = new string[18]{"tutorial_1", "tutorial_2", "tutorial_3", "tutorial_4", "tutorial_5", "tutorial_6", "tutorial_7", "tutorial_8", "tutorial_9", "tutorial_10", "tutorial_11", "tutorial_12", "first_book_1", "first_book_2", "first_trinket", "unknown_pastry", "first_picture", "tutorial_newbakery"};

	/// <summary>
	/// Holds the 18 rows in enum order. As with the line table, modifying this public list from
	/// outside breaks the index mapping.
	/// </summary>
	public List<TutorialRow> Rows = new List<TutorialRow>();
	}
}
