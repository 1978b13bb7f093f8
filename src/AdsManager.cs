/*
 * Keeps one object alive across scenes that connects to Tapjoy and loads a Google Mobile Ads
 * interstitial. Once Tapjoy reports a connection, it creates a video placement and subscribes the
 * placement, video and currency handlers. Earned currency is added to GameData.cash, saved at
 * once, and the shop panel is rebuilt if it is open. Showing placement content requests the next
 * content, and dismissing it queries the balance. Most other handlers only log.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using TapjoyUnity;

public class AdsManager : MonoBehaviour {

	public TJPlacement mTapJoyVideoPlacement;
	private static AdsManager instance = null;
	public InterstitialAd m_Interstitial;
	
	void Start()
	{
		// Keeping this object across scene loads keeps the Tapjoy subscriptions and the loaded
		// interstitial alive.
		DontDestroyOnLoad(this);

		// Connect is called only when not yet connected, but the connect handlers are subscribed
		// either way.
		if (!Tapjoy.IsConnected) {
			Tapjoy.Connect();
		} 
		Tapjoy.OnConnectSuccess += HandleConnectSuccess;
		Tapjoy.OnConnectFailure += HandleConnectFailure;
		RequestInterstitial();
	}
	
	/// <summary>
	/// Each call replaces m_Interstitial with a new ad object and starts loading it; this method
	/// does not show the ad.
	/// </summary>
	public void RequestInterstitial()
	{ 
		string adUnitId = "ca-app-pub-0000000000000000/0000000000";


		m_Interstitial = new InterstitialAd(adUnitId);
		AdRequest request = new AdRequest.Builder().Build();
		m_Interstitial.LoadAd(request);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void HandleTapJoyVideoStart() {
		Debug.Log("C#: HandleVideoStarted");
		
		
	}
	
	public void HandleTapJoyVideoError(string status)
	{
		Debug.Log("C#: HandleVideoError, status: " + status);
	}
	
	public void HandleTapJoyVideoComplete()
	{
		// The rebuild runs only while the shop panel is active, so an open shop reflects the
		// finished video.
		if (Scripts.interfaceScript.shopPanel.activeSelf) 
		{
			Scripts.interfaceScript.shopPanel.GetComponent<ShopPanel>().BuildShopItems();
		}

		Debug.Log("C#: HandleVideoComplete");
	}
	
	public void HandleConnectSuccess() {
		Debug.Log ("Tapjoy Connect Success");
		// Placement creation and all later subscriptions happen only while connected; otherwise
		// the method just logs.
		if (Tapjoy.IsConnected) {
			Tapjoy.GetCurrencyBalance();
			
			
			// The placement requests content right away, and the outcome arrives through the
			// OnRequest and OnContent events subscribed below.
			mTapJoyVideoPlacement = TJPlacement.CreatePlacement ("AnZhuoJiFenQiang");
			mTapJoyVideoPlacement.RequestContent();
			TJPlacement.OnRequestSuccess += HandlePlacementRequestSuccess;
			TJPlacement.OnRequestFailure += HandlePlacementRequestFailure;
			TJPlacement.OnContentReady += HandlePlacementContentReady;
			TJPlacement.OnContentShow += HandlePlacementContentShow;
			TJPlacement.OnContentDismiss += HandlePlacementContentDismiss;
			Tapjoy.OnVideoStart += HandleTapJoyVideoStart;

			Tapjoy.OnVideoError += HandleTapJoyVideoError;
			Tapjoy.OnVideoComplete += HandleTapJoyVideoComplete;
		
			Tapjoy.OnEarnedCurrency += OnEarnedCurrencyHandler;
			Tapjoy.OnAwardCurrencyResponse += OnAwardCurrencyResponseHandler;
			Tapjoy.OnAwardCurrencyResponseFailure += OnAwardCurrencyResponseFailureHandler;

			Tapjoy.OnGetCurrencyBalanceResponse += OnGetCurrencyBalanceResponseHandler;
			Tapjoy.OnGetCurrencyBalanceResponseFailure += OnGetCurrencyBalanceResponseFailureHandler;

			Tapjoy.OnSetUserIDFailure += OnSetUserIDFailureHandler;
			Tapjoy.OnSetUserIDSuccess += OnSetUserIDSuccessHandler;

			Tapjoy.OnSpendCurrencyResponse += OnSpendCurrencyResponseHandler;
			Tapjoy.OnSpendCurrencyResponseFailure += OnSpendCurrencyResponseFailureHandler;
		} else {
			Debug.Log ("Tapjoy SDK must be connected before you can request content.");//请先连接SDK
		};
	}
	
	public void OnEarnedCurrencyHandler(string currencyName, int amount){
		Debug.Log ("OnEarnedCurrencyHandler  " + amount);

		// Adding to cash and saving immediately keeps the reward even if the app closes before
		// another save.
		GameData.cash += amount;

		UserData.Save();

		// As in HandleTapJoyVideoComplete, only an open shop panel is rebuilt, so it shows the new
		// balance.
		if (Scripts.interfaceScript.shopPanel.activeSelf) 
		{
			Scripts.interfaceScript.shopPanel.GetComponent<ShopPanel>().BuildShopItems();
		}

	}
	
	public void HandleConnectFailure() {
		Debug.Log ("Tapjoy Connect Failure");
	}
	
	public void HandlePlacementRequestSuccess (TJPlacement placement)
	{
		Debug.Log ("HandlePlacementRequestSuccess");
	}
	
	public void HandlePlacementRequestFailure (TJPlacement placement, string error)
	{
		Debug.Log ("HandlePlacementRequesterror " + error);
	}
	
	public void HandlePlacementContentReady (TJPlacement placement)
	{
		Debug.Log ("HandlePlacementContentReady");
	}
	
	public void HandlePlacementContentShow (TJPlacement placement)
	{
		// Fresh content is requested as soon as the current content shows, so the placement has
		// content ready for the next show.
		mTapJoyVideoPlacement.RequestContent();
	}
	
	public void HandlePlacementContentDismiss (TJPlacement placement)
	{
		// Dismissal triggers a balance query, whose response handler only logs the currency name
		// and balance.
		Tapjoy.GetCurrencyBalance ();
	}
	
	public void OnAwardCurrencyResponseFailureHandler(string errorMessage){
		Debug.Log ("OnAwardCurrencyResponseFailureHandler " + errorMessage);
	}
	public void OnAwardCurrencyResponseHandler(string currencyName,int balance){
		Debug.Log ("OnAwardCurrencyResponseHandler " + currencyName +"  " + balance);
	}
	public void OnGetCurrencyBalanceResponseFailureHandler(string errorMessage){
		Debug.Log ("OnGetCurrencyBalanceResponseFailureHandler " + errorMessage);
	}
	public void OnGetCurrencyBalanceResponseHandler(string currencyName,int balance){
		Debug.Log ("OnGetCurrencyBalanceResponseHandler " + currencyName +"  " + balance);
	}
	public void OnSetUserIDFailureHandler(string errorMessage){
		Debug.Log ("OnSetUserIDFailureHandler " + errorMessage);
	}
	public void OnSetUserIDSuccessHandler(){
		Debug.Log ("OnSetUserIDSuccessHandler ");
	}
	public void OnSpendCurrencyResponseFailureHandler(string errorMessage){
		Debug.Log ("OnSpendCurrencyResponseFailureHandler " + errorMessage);
	}
	public void OnSpendCurrencyResponseHandler(string currencyName,int balance){
		Debug.Log ("OnSpendCurrencyResponseHandler " + currencyName +"  " + balance);
	}
	public void OnVideoErrorHandler(string errorMessage){
		Debug.Log ("OnVideoErrorHandler " + errorMessage);
	}
}
