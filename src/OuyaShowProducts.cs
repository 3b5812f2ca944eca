/*
 * Registers itself with OuyaSDK in Awake and unregisters in OnDestroy, so callbacks arrive only
 * while the object exists. Update waits until OuyaSDK reports that IAP setup is complete, then
 * asks once for receipts and products. The iAPDone flag keeps this from repeating. BuyFullGame
 * starts a purchase of unlockIdentifier. Most of the other listener callbacks have empty bodies.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Listens for OUYA store callbacks. A receipt list holding the unlock sets the PlayerPrefs key
/// "purchased" to 1; a purchase that succeeds asks for the receipt list again.
/// </summary>
public class OuyaShowProducts : MonoBehaviour, OuyaSDK.IFetchGamerInfoListener, OuyaSDK.IGetProductsListener, OuyaSDK.IPurchaseListener, OuyaSDK.IGetReceiptsListener, OuyaSDK.IPauseListener, OuyaSDK.IResumeListener  {
	
	/// <summary>
	/// Created empty in the constructor and passed as it stands to requestProductList.
	/// </summary>
	public List<OuyaSDK.Purchasable> purchasables;

	/// <summary>
	/// One-shot guard: once set, Update makes no further receipt or product requests.
	/// </summary>
	public bool iAPDone = false;
	/// <summary>
	/// The same string is used to request the purchase and to match receipts, so both must agree.
	/// </summary>
	public const string unlockIdentifier = "GuitarShooterTutorUnlock";
	// Use this for initialization
	public OuyaShowProducts()
	{
		purchasables = new List<OuyaSDK.Purchasable>();
	}
	
	public void Awake() {
		OuyaSDK.registerFetchGamerInfoListener(this);
		OuyaSDK.registerGetProductsListener(this);
		OuyaSDK.registerPurchaseListener(this);
		OuyaSDK.registerGetReceiptsListener(this);
	}
	
	public void OnDestroy() {
		OuyaSDK.unregisterFetchGamerInfoListener(this);
		OuyaSDK.unregisterGetProductsListener(this);
		OuyaSDK.unregisterPurchaseListener(this);
		OuyaSDK.unregisterGetReceiptsListener(this);
	}

	void Start(){

	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame until IAP setup completes. Example: if setup completes on frame 100,
		// both requests go out on frame 100 and never again.
		if(OuyaSDK.isIAPInitComplete() && !iAPDone){
			iAPDone = true;
			OuyaSDK.requestReceiptList();
			OuyaSDK.requestProductList(purchasables);
		}

	}
	
	
	public void OuyaGetProductsOnSuccess( List<OuyaSDK.Product> products ) {
	
		foreach(OuyaSDK.Product product in products){		
		
		}
	}
	
	
	
	// Sent by pickerScript's buy row.
	public void BuyFullGame() {
		OuyaSDK.requestPurchase(unlockIdentifier);
	}
	
	public void OuyaPurchaseOnSuccess(OuyaSDK.Product product) {
		// A successful purchase does not write PlayerPrefs itself; it requests the receipts again,
		// and OuyaGetReceiptsOnSuccess records the unlock.
		OuyaSDK.requestReceiptList();
	}
	
	public void OuyaPurchaseOnFailure( int errorCode, String errorMessage ) {

	}
	
	public void OuyaPurchaseOnCancel() {

		
	}
	
	public void OuyaGetReceiptsOnSuccess( List<OuyaSDK.Receipt> receipts ) {
	
	
		// Any matching receipt sets the key to 1. If no receipt matches, the key is left as it
		// was, not reset.
		foreach(OuyaSDK.Receipt rec in receipts)
		{
			if(rec.identifier == unlockIdentifier){
				PlayerPrefs.SetInt("purchased",1);
			}
		}
	}
	
	public void OuyaGetReceiptsOnFailure( int errorCode, String errorMessage ) {
		
	}
	
	public void OuyaGetReceiptsOnCancel() {
		
	
	}
	
	public void OuyaGetProductsOnFailure( int errorCode, String errorMessage ) {
		
	}
	
	public void OuyaGetProductsOnCancel() {
		
	}
	
	
	public void OuyaFetchGamerInfoOnSuccess( String uuid, String username ) {
		
		
	
	}
	
	public void OuyaFetchGamerInfoOnFailure( int errorCode, String errorMessage ) {
		
	}
	
	public void OuyaFetchGamerInfoOnCancel() {
		
	}
	
	public void OuyaOnPause() {
	}
	
	public void OuyaOnResume() {
	}
}
