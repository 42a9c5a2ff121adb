/*
 * Holds a fixed table of thirty customer trinket lines, each with an English and a Spanish text,
 * in one shared instance reached through Instance. The private constructor fills Rows in the same
 * order as the rowIds enum and the rowNames array, so an enum value, or a name parsed into one,
 * can be cast straight to a list index. The GetRow overloads return the typed
 * Customer_TrinketsRow, and the GetGenRow overloads return the same entry as IGoogle2uRow. The
 * string overloads first parse the name with Enum.Parse; failures they catch are logged through
 * Debug.LogError and yield null.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Google2u;



#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 649

namespace Google2u
{
	public  sealed class Customer_Trinkets : IGoogle2uDB
	{
		/// <summary>
		/// Each value equals the customer number times three plus the trinket number, e.g.
		/// Customer_3_Trinket_1 is 3*3+1 = 10. Lookups cast this value to a Rows index, so the
		/// numbering must stay contiguous from 0 and match the order of the Add calls.
		/// </summary>
		public enum rowIds { Customer_0_Trinket_0=0, Customer_0_Trinket_1=1, Customer_0_Trinket_2=2, Customer_1_Trinket_0=3, Customer_1_Trinket_1=4, Customer_1_Trinket_2=5, Customer_2_Trinket_0=6, Customer_2_Trinket_1=7, Customer_2_Trinket_2=8, Customer_3_Trinket_0=9, Customer_3_Trinket_1=10, Customer_3_Trinket_2=11, Customer_4_Trinket_0=12, Customer_4_Trinket_1=13, Customer_4_Trinket_2=14, Customer_5_Trinket_0=15, Customer_5_Trinket_1=16, Customer_5_Trinket_2=17, Customer_6_Trinket_0=18, Customer_6_Trinket_1=19, Customer_6_Trinket_2=20, Customer_7_Trinket_0=21, Customer_7_Trinket_1=22, Customer_7_Trinket_2=23, Customer_8_Trinket_0=24, Customer_8_Trinket_1=25, Customer_8_Trinket_2=26, Customer_9_Trinket_0=27, Customer_9_Trinket_1=28, Customer_9_Trinket_2=29 };
		/// <summary>
		/// Holds the same thirty names in enum order, so rowNames[i] names the row at Rows[i].
		/// Nothing in this class reads it, and it must be kept in step by hand when rows are added.
		/// </summary>
		public  string[] rowNames = new string[] { "Customer_0_Trinket_0", "Customer_0_Trinket_1", "Customer_0_Trinket_2", "Customer_1_Trinket_0", "Customer_1_Trinket_1", "Customer_1_Trinket_2", "Customer_2_Trinket_0", "Customer_2_Trinket_1", "Customer_2_Trinket_2", "Customer_3_Trinket_0", "Customer_3_Trinket_1", "Customer_3_Trinket_2", "Customer_4_Trinket_0", "Customer_4_Trinket_1", "Customer_4_Trinket_2", "Customer_5_Trinket_0", "Customer_5_Trinket_1", "Customer_5_Trinket_2", "Customer_6_Trinket_0", "Customer_6_Trinket_1", "Customer_6_Trinket_2", "Customer_7_Trinket_0", "Customer_7_Trinket_1", "Customer_7_Trinket_2", "Customer_8_Trinket_0", "Customer_8_Trinket_1", "Customer_8_Trinket_2", "Customer_9_Trinket_0", "Customer_9_Trinket_1", "Customer_9_Trinket_2" };
		/// <summary>
		/// Public and mutable: inserting, removing or reordering entries after construction shifts
		/// the indexes that every GetRow and GetGenRow call relies on.
		/// </summary>
		public  List<Customer_TrinketsRow> Rows = new List<Customer_TrinketsRow>();

		/// <summary>
		/// Private, so the only instance is the one created by the nested holder class. Each Add
		/// appends at the next index, so the call order here defines the mapping from rowIds to
		/// rows.
		/// </summary>
		private Customer_Trinkets()
		{
			// Arguments are the row name, then the English text, then the Spanish text. This first
			// call lands at index 0, matching Customer_0_Trinket_0 = 0.
			Rows.Add(new Customer_TrinketsRow("Customer_0_Trinket_0", "I brush my hair several times a day. I don't brush in public, though, that's not classy. I always wait until I'm alone in the bathroom to do it.","Cepillo mi cabello muchas veces por día. Pero en público jamás, demostraría poca clase. Siempre espero a estar sola en mi baño."));
			Rows.Add(new Customer_TrinketsRow("Customer_0_Trinket_1", "It's important to smell nice at all times.","Es importante oler bien a todo momento."));
			Rows.Add(new Customer_TrinketsRow("Customer_0_Trinket_2", "A sophisticated lady like myself shouldn't distract herself with such toys. But I just can't help it.","Una dama sofisiticada como yo no se deberia distraer con juguetes de ese tipo. Pero no me puedo resistir."));
			Rows.Add(new Customer_TrinketsRow("Customer_1_Trinket_0", "I'm terribly sorry, this has never happened to me before.","¡Mil disculpas, nunca me habia pasado algo así antes!"));
			Rows.Add(new Customer_TrinketsRow("Customer_1_Trinket_1", "I thought this was a coin when I picked it up.","Pensaba que era una moneda cuando la tomé del suelo."));
			Rows.Add(new Customer_TrinketsRow("Customer_1_Trinket_2", "I'm a coin collector and this is one of my favorite ones.","Soy un coleccionista de monedas. Esta es una de mis favoritas."));
			Rows.Add(new Customer_TrinketsRow("Customer_2_Trinket_0", "I'm an alchemist, this book contains the secrets of transmutation.","Soy un alquimista, y este libro contiene los secretos de la transmutación."));
			Rows.Add(new Customer_TrinketsRow("Customer_2_Trinket_1", "I took some dough and tried to turn it into gold. This was the outcome, I clearly failed.","Tomé algo de harina e intenté convertirla en oro. Este es el resultado, claramente falle."));
			Rows.Add(new Customer_TrinketsRow("Customer_2_Trinket_2", "This is an arcane D4, its symbols represent the elder gods.","Este es un D4 arcano, sus símbolos representan a los dioses ancestrales."));
			Rows.Add(new Customer_TrinketsRow("Customer_3_Trinket_0", "This is my ghost friend. It sometimes says weird stuff but I don't pay a lot of attention to it.","Este es mi amigo fantasma. Algunas veces dice cosas raras, pero no le presto mucha atención."));
			Rows.Add(new Customer_TrinketsRow("Customer_3_Trinket_1", "This is for a prank that I've been cooking. Don't tell my brothers.","Esto es para una broma que estoy preparando. No le digas a mis hermanos."));
			Rows.Add(new Customer_TrinketsRow("Customer_3_Trinket_2", "This little bird just keeps going and going. It is really amusing!","Este pequeño pájaro sigue y sigue. ¡Es sorprendente!"));
			Rows.Add(new Customer_TrinketsRow("Customer_4_Trinket_0", "A kunai is a Japanese tool originally meant for farming. Although a basic tool, in the hands of a martial arts expert, the kunai could be used as a multi-functional weapon.","Un kunai es una herramienta japonesa originalmente pensada para sembrar. A pesar de ser una herramienta básica , el kunai puede ser usada como un arma multifuncional en manos de un experto de las artes marciales."));
			Rows.Add(new Customer_TrinketsRow("Customer_4_Trinket_1", "This cricket likes to pose in sexy ways. I love it.","A este grillo le gusta posar de maneras sensuales. Me encanta."));
			Rows.Add(new Customer_TrinketsRow("Customer_4_Trinket_2", "The body replacement technique is one of the hardest ones to master. The first step is to choose the replacement object, it's the ninja's signature.","La técnica de reemplazo de cuerpo es una de las más difíciles de dominar. El primer paso es escoger el objeto que te reemplazará. Es el sello de un ninja."));
			Rows.Add(new Customer_TrinketsRow("Customer_5_Trinket_0", "The spyglass is probably the most useful tool for a sailor. It is used to view ships from a distance, I use it for birdwatching as well.","El telescopio es probablemente la herramienta más útil para un marinero. Se usa para ver otras naves a la distancia. También lo uso para admirar aves."));
			Rows.Add(new Customer_TrinketsRow("Customer_5_Trinket_1", "This is Chad, he died recently. I miss him a lot.","Este es Chad, murió recientemente. Lo extraño mucho."));
			Rows.Add(new Customer_TrinketsRow("Customer_5_Trinket_2", "I'm sensitive to sunlight, technically I'm allergic to the sun, that's why I always carry my sunglasses.","Soy sensible a la luz del sol, técnicamente soy alergico a el. Por eso siempre traigo conmigo estos lentes."));
			Rows.Add(new Customer_TrinketsRow("Customer_6_Trinket_0", "I make these baskets, they are really handy when you buy things at the market.","Yo hago estas canastas. Son muy útiles cuando compras cosas en el mercado."));
			Rows.Add(new Customer_TrinketsRow("Customer_6_Trinket_1", "Some of the truffle species are highly prized as food. They are the diamonds of the kitchen.","Algunas especies de trufa son alimento altamente cotizado. Son los diamantes de la cocina "));
			Rows.Add(new Customer_TrinketsRow("Customer_6_Trinket_2", "This flower has some features that look like a face to scare predators. It is also, rich in fiber.","Esta flor posee características que la hacen parecer un rostro que espanta a los depredadores. También es muy rica en fibra."));
			Rows.Add(new Customer_TrinketsRow("Customer_7_Trinket_0", "This is my favorite candy! We don't really have anything like this back where I'm from.","¡Este es mi dulce favorito! No hay nada como esto de donde yo vengo."));
			Rows.Add(new Customer_TrinketsRow("Customer_7_Trinket_1", "I found this weird ink egg near my parent's castle. I'm not completely sure what will come out of it.","Encontré este peculiar huevo de tinta cerca del castillo de mis padres. No estoy completamente segura que saldrá de él."));
			Rows.Add(new Customer_TrinketsRow("Customer_7_Trinket_2", "My hometown is underwater so I have some trouble hearing when I travel to the surface.","Mi lugar de origen se encuentra bajo el agua. Me cuesta algo de trabajo escuchar bien cuando estoy en la superficie."));
			Rows.Add(new Customer_TrinketsRow("Customer_8_Trinket_0", "I'm a serious businessperson and the abacus is probably my most precious tool.","Soy una hombre de negocios serio, y el ábaco es mi herramienta más preciada."));
			Rows.Add(new Customer_TrinketsRow("Customer_8_Trinket_1", "I wouldn't be the owner of my own business company without little things like this paperclip.","No sería dueño de mi propio negocio sin cosas pequeñas como esté sujeta papeles."));
			Rows.Add(new Customer_TrinketsRow("Customer_8_Trinket_2", "I'm super into the business part that I don't even remember when was the last time that I actually measured something.","Estoy tan concentrado en la parte de negocios que ya no recuerdo la última vez que medí algo."));
			Rows.Add(new Customer_TrinketsRow("Customer_9_Trinket_0", "Wood is the best material to build things. Take this block, it can be anything you want!","La madera es el mejor material para construir cosas. ¡Toma este cubo, puede ser lo que tu quieras!"));
			Rows.Add(new Customer_TrinketsRow("Customer_9_Trinket_1", "It is just a prototype, it holds beverages ok but it doesn't keep them warm.","Es solo un prototipo, detiene las bebidas bien pero no las mantiene calientes."));
			Rows.Add(new Customer_TrinketsRow("Customer_9_Trinket_2", "It was signed by grandfather. He was the best carpenter and taught me everything I know.","¡Lo firmo mi abuelo! El era el mejor carpintero, me enseñó todo lo que se."));
		}

		/// <summary>
		/// Every call returns the same object. The table is built once, when the nested class's
		/// static field is initialized, and the runtime runs that initializer only once.
		/// </summary>
		public static Customer_Trinkets Instance { get { return NestedCustomer_Trinkets.instance; } }

		class NestedCustomer_Trinkets { internal static readonly Customer_Trinkets instance = new Customer_Trinkets();}
		
		/// <summary>
		/// Looks a row up by its exact enum name, e.g. "Customer_2_Trinket_2" parses to 8 and
		/// returns Rows[8]. The parse is case-sensitive, so "customer_2_trinket_2" fails.
		/// </summary>
		public  IGoogle2uRow GetGenRow (string in_RowString)
		{
			IGoogle2uRow returnVal = null;
			
			try
			{
				// Enum.Parse also accepts a numeric string, so "4" returns Rows[4]. A number past
				// the end, such as "30", makes the list throw ArgumentOutOfRangeException, which
				// derives from ArgumentException and is caught below.
				returnVal = Rows[(int)(Enum.Parse(typeof(rowIds), in_RowString))];
			}
			catch(ArgumentException)
			{
				// Reached for a null, misspelled or out-of-range name. The error is only logged
				// and the method returns null, so callers must check the result.
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			
			return returnVal;
		}
		
		/// <summary>
		/// Looks a row up by enum value without parsing, and returns the same object as GetRow for
		/// that value, typed as the interface.
		/// </summary>
		public  IGoogle2uRow GetGenRow (rowIds in_RowID)
		{
			IGoogle2uRow returnVal = null;
			
			try
			{
				// The enum value is used directly as the list position, so this depends on Rows
				// having been filled in enum order.
				returnVal = Rows[(int)in_RowID];
			}
			catch(KeyNotFoundException e)
			{
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			
			return returnVal;
		}
		
		/// <summary>
		/// Typed counterpart of GetGenRow(rowIds), for callers that need Customer_TrinketsRow
		/// members rather than the interface.
		/// </summary>
		public  Customer_TrinketsRow GetRow (rowIds in_RowID)
		{
			Customer_TrinketsRow returnVal = null;
			
			try
			{
				returnVal = Rows[(int)in_RowID];
			}
			catch(KeyNotFoundException e)
			{
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			
			return returnVal;
		}
		
		/// <summary>
		/// Typed counterpart of GetGenRow(string), with the same parsing, the same logging and the
		/// same null result when the name is not found.
		/// </summary>
		public  Customer_TrinketsRow GetRow (string in_RowString)
		{
			Customer_TrinketsRow returnVal = null;
			
			try
			{
				returnVal = Rows[(int)(Enum.Parse(typeof(rowIds), in_RowString))];
			}
			catch(ArgumentException e)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			
			return returnVal;
		}
	}
}
