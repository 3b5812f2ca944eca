/*
 * Checks the store. Choosing the buy row shows the buy button but sets nothing until a paid
 * purchase of the unlock product is recorded, which stores purchased as 1 and hides both buy
 * buttons. The ready store is asked once each for receipts and products, and only a receipt for
 * the unlock product sets purchased.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StoreTests : Play {
	/// <summary>
	/// Counts the successful receipt and product answers, so the test can see how many times the
	/// store was asked.
	/// </summary>
	class Counter : OuyaSDK.IGetReceiptsListener, OuyaSDK.IGetProductsListener {
		public int receipts;
		public int products;
		public void OuyaGetReceiptsOnSuccess(List<OuyaSDK.Receipt> list) { receipts++; }
		public void OuyaGetReceiptsOnFailure(int errorCode, string errorMessage) { }
		public void OuyaGetReceiptsOnCancel() { }
		public void OuyaGetProductsOnSuccess(List<OuyaSDK.Product> list) { products++; }
		public void OuyaGetProductsOnFailure(int errorCode, string errorMessage) { }
		public void OuyaGetProductsOnCancel() { }
	}

	[Fact]
	public void BuyRowUnlocksOnlyAPaidPurchase() {
		Game.Start("TitleScreen");
		Do("DPAD_UP", "DPAD_UP", "DPAD_UP", "O", "wait 0.1");
		Assert.False(PlayerPrefs.HasKey("purchased"));
		Assert.True(Script<pickerScript>("cursor").buyButton.active);

		OuyaSDK.recordPaidPurchase(OuyaShowProducts.unlockIdentifier);
		string seen = Do("O", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("purchased"));
		Assert.Contains("buyButton: hidden", seen);
		Assert.Contains("testPurchase: hidden", seen);
	}

	[Fact]
	public void ReadyStoreIsAskedOnceAndOnlyTheUnlockReceiptSetsPurchased() {
		Counter counter = new Counter();
		OuyaSDK.registerGetReceiptsListener(counter);
		OuyaSDK.registerGetProductsListener(counter);
		Game.Start("TitleScreen");
		Game.Wait(0.5f);
		// The counter is unregistered before the asserts, so it is not left listening for later
		// runs.
		OuyaSDK.unregisterGetReceiptsListener(counter);
		OuyaSDK.unregisterGetProductsListener(counter);
		Assert.Equal(1, counter.receipts);
		Assert.Equal(1, counter.products);

		OuyaShowProducts store = Script<OuyaShowProducts>("IAP");
		// A receipt for any other identifier must leave purchased unset.
		store.OuyaGetReceiptsOnSuccess(new List<OuyaSDK.Receipt> { new OuyaSDK.Receipt { identifier = "other" } });
		Assert.False(PlayerPrefs.HasKey("purchased"));
		store.OuyaGetReceiptsOnSuccess(new List<OuyaSDK.Receipt> { new OuyaSDK.Receipt { identifier = OuyaShowProducts.unlockIdentifier } });
		// An empty list after the unlock receipt leaves purchased at 1, so a later answer without
		// the receipt does not clear it.
		store.OuyaGetReceiptsOnSuccess(new List<OuyaSDK.Receipt>());
		Assert.Equal(1, PlayerPrefs.GetInt("purchased"));
	}
}
