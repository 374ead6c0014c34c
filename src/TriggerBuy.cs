/*
 * Starts an in-app purchase of the configured product id each time a Player-tagged collider enters
 * this trigger.
 */
using UnityEngine;

public class TriggerBuy : MonoBehaviour {

	public string product;
	
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player")
		{
			SIS.IAPManager.PurchaseProduct(product);
		}
	}
	
}
