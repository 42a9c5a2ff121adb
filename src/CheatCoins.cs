/*
 * Adds 500 coins to the inventory whenever AddCoins is called.
 */
using UnityEngine;

public class CheatCoins : MonoBehaviour
{
	public void AddCoins()
	{
		Inventory.AddCoins(500);
	}
}
