// Stand-in for the I2 mini games store asset: MiniGame_Controller keeps the spin's currency.
using UnityEngine;

namespace I2.MiniGames
{
	public class MiniGame_Controller : MonoBehaviour
	{
		public int currency;

		public void AddCurrency(int amount)
		{
			currency += amount;
			Debug.Log("MiniGame_Controller currency: " + currency);
		}
	}
}
