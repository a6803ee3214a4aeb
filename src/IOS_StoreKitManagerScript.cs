/*
 * Bridges in-app purchases to native iOS code: the static methods call functions linked into the
 * app. Results come back by name to handlers on this object, which persists across scene loads.
 */
using UnityEngine;
using System.Runtime.InteropServices;
public class IOS_StoreKitManagerScript : MonoBehaviour {

		[DllImport ("__Internal")]
		private static extern void _purchaseItem(string inApp_id);
		[DllImport ("__Internal")]
		private static extern void _restoreNonConsumableItems();

		void Awake(){
			DontDestroyOnLoad(gameObject);
		}

		void Start () {
		}

		void Update () {
		}
		public static void PurchaseItem(string itemID){
			_purchaseItem(itemID);
		}
		public static void RestoreProducts(){
			_restoreNonConsumableItems ();

		}
		void InAppSuccessfull(string name){
		Debug.Log (name + " InAppSuccessfull KEY " + name);
			// The remove-ads product goes to the settings listener, all others to the coin shop by
			// product name; both are found by tag in the loaded scene.
			if (name.Equals ("com.realfootball.removeads")) {
				GameObject.FindGameObjectWithTag("SettingsMenuListener").GetComponent<GameSettingsMenuManager>().adRemovalInappSuccessfull();
			} else {
				GameObject.FindGameObjectWithTag("MenuListener").GetComponent<CoinsShopMenuListener>().insappPurcahseSuccessfull(name);
			}	

		}
		void InAppFailed(string name){
		Debug.Log (name + " InAppFailed KEY " + name);
		}

		void RestoreSuccessfull(string name){
		Debug.Log (name + " RestoreSuccessfull" );
		GameObject.FindGameObjectWithTag("SettingsMenuListener").GetComponent<GameSettingsMenuManager>().adRemovalInappSuccessfull();
		}
		void RestoreFailed(string name){
		Debug.Log (name + " RestoreFailed");
		}
}
