// Stand-in for the OUYA store plug-in's OuyaSDK class; billing is not rebuilt. The store answers
// unpaid: it holds no receipt, and a purchase fails, unless a test's own call records that the
// gamer paid for it.
using System.Collections.Generic;

public class OuyaSDK {
	public interface IFetchGamerInfoListener {
		void OuyaFetchGamerInfoOnSuccess(string uuid, string username);
		void OuyaFetchGamerInfoOnFailure(int errorCode, string errorMessage);
		void OuyaFetchGamerInfoOnCancel();
	}

	public interface IGetProductsListener {
		void OuyaGetProductsOnSuccess(List<Product> products);
		void OuyaGetProductsOnFailure(int errorCode, string errorMessage);
		void OuyaGetProductsOnCancel();
	}

	public interface IPurchaseListener {
		void OuyaPurchaseOnSuccess(Product product);
		void OuyaPurchaseOnFailure(int errorCode, string errorMessage);
		void OuyaPurchaseOnCancel();
	}

	public interface IGetReceiptsListener {
		void OuyaGetReceiptsOnSuccess(List<Receipt> receipts);
		void OuyaGetReceiptsOnFailure(int errorCode, string errorMessage);
		void OuyaGetReceiptsOnCancel();
	}

	public interface IPauseListener {
		void OuyaOnPause();
	}

	public interface IResumeListener {
		void OuyaOnResume();
	}

	public class Purchasable {
	}

	public class Product {
	}

	public class Receipt {
		public string identifier;
	}

	static readonly List<IFetchGamerInfoListener> gamerInfoListeners = new List<IFetchGamerInfoListener>();
	static readonly List<IGetProductsListener> productsListeners = new List<IGetProductsListener>();
	static readonly List<IPurchaseListener> purchaseListeners = new List<IPurchaseListener>();
	static readonly List<IGetReceiptsListener> receiptsListeners = new List<IGetReceiptsListener>();
	static readonly List<Receipt> receipts = new List<Receipt>();
	static string paidFor;

	public static void registerFetchGamerInfoListener(IFetchGamerInfoListener listener) { gamerInfoListeners.Add(listener); }
	public static void unregisterFetchGamerInfoListener(IFetchGamerInfoListener listener) { gamerInfoListeners.Remove(listener); }
	public static void registerGetProductsListener(IGetProductsListener listener) { productsListeners.Add(listener); }
	public static void unregisterGetProductsListener(IGetProductsListener listener) { productsListeners.Remove(listener); }
	public static void registerPurchaseListener(IPurchaseListener listener) { purchaseListeners.Add(listener); }
	public static void unregisterPurchaseListener(IPurchaseListener listener) { purchaseListeners.Remove(listener); }
	public static void registerGetReceiptsListener(IGetReceiptsListener listener) { receiptsListeners.Add(listener); }
	public static void unregisterGetReceiptsListener(IGetReceiptsListener listener) { receiptsListeners.Remove(listener); }

	/// <summary>The stand-in's store is ready at once.</summary>
	public static bool isIAPInitComplete() {
		return true;
	}

	public static void requestReceiptList() {
		foreach (IGetReceiptsListener listener in receiptsListeners.ToArray())
			listener.OuyaGetReceiptsOnSuccess(new List<Receipt>(receipts));
	}

	/// <summary>A product for each purchasable.</summary>
	public static void requestProductList(List<Purchasable> purchasables) {
		foreach (IGetProductsListener listener in productsListeners.ToArray())
			listener.OuyaGetProductsOnSuccess(purchasables.ConvertAll(purchasable => new Product()));
	}

	/// <summary>
	/// Fails unless a test recorded that the gamer paid for this identifier; then the store keeps a
	/// receipt for it and answers success.
	/// </summary>
	public static void requestPurchase(string identifier) {
		bool paid = identifier == paidFor;
		if (paid)
			receipts.Add(new Receipt { identifier = identifier });
		foreach (IPurchaseListener listener in purchaseListeners.ToArray())
			if (paid)
				listener.OuyaPurchaseOnSuccess(new Product());
			else
				listener.OuyaPurchaseOnFailure(1, "Not paid");
	}

	/// <summary>Test side: the gamer pays for the next purchase of this identifier.</summary>
	public static void recordPaidPurchase(string identifier) {
		paidFor = identifier;
	}

	internal static void Reset() {
		paidFor = null;
		receipts.Clear();
	}
}
