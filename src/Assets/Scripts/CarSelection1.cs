/*
 * Runs a car-selection screen for four cars. A static index from 1 to 4 picks which car object is
 * shown and which lock, price and buy widgets appear. Ownership flags come from PlayerPrefs keys
 * "car1" to "car4", and the coin balance comes from "Coin". Buying a car spends coins and sets
 * that car's flag. Driving loads the level-selection scene and, if the shown car is owned, saves
 * its number under "car".
 */
using UnityEngine;
using UnityEngine.UI;


public class CarSelection1 : MonoBehaviour {

	public GameObject _Camera;
	public GameObject[] player;
	
	public float smooth;  
	
	public static string player_car;
	public static int carNumber;




	void Awake()
	{
		
			
		
	}
	void Start(){

		totalCoins = PlayerPrefs.GetInt ("Coin");
		loadGameData ();
		TotalCoin.text = totalCoins + string.Empty;
		prev.interactable=false;
		next.interactable=true;

		// Each visit to the screen opens on car 1, whatever "car" was saved before.
		carNumber=1;
		checkLockIcon();
		if (PlayerPrefs.GetInt ("soundOnOff") == 0) {
			if(AudioListener.pause==true)
				AudioListener.pause=false;
		}
	}		
	
	void Update () {

		if (Input.GetKeyDown (KeyCode.Escape)) {
			Back_bttn ();
		}
	}

	/// <summary>
	/// Slot 0 is skipped so the array can be indexed straight by carNumber. PlayerPrefs.GetInt
	/// returns 0 for a missing key, so any car with no saved flag reads as locked.
	/// </summary>
	void loadGameData() {
		iconOnOff [1] = PlayerPrefs.GetInt ("car1");
		iconOnOff [2] = PlayerPrefs.GetInt ("car2");
		iconOnOff [3] = PlayerPrefs.GetInt ("car3");
		iconOnOff [4] = PlayerPrefs.GetInt ("car4");
	}
	public void left_bttn()
	{
		if(carNumber>1)
		{

			carNumber--;
			checkLockIcon();
			
		}

	}
	
	public void right_bttn()
	{
		if(carNumber<4)
		{

			carNumber++;
			checkLockIcon();
			
		}
	}
	
	public void store()
	{
		storePanel.SetActive (true);
	}
	
	public void  busselection ( int  busNumber  )
	{	
		carNumber  =  busNumber ; 
		checkLockIcon();

		
	}


	public void Drive_bttn()
	{
		Application.LoadLevel("LevelSelection");
		// The "car" key is written only when the shown car is owned; for a locked car the previous
		// value stays.
		if (carNumber == 1 && iconOnOff[carNumber] == 1) {
			PlayerPrefs.SetInt("car", 1);
		}
		if (carNumber == 2 && iconOnOff[carNumber] == 1) {
			PlayerPrefs.SetInt("car", 2);
		}
		if (carNumber == 3 && iconOnOff[carNumber] == 1) {
			PlayerPrefs.SetInt("car", 3);
		}
		if (carNumber == 4 && iconOnOff[carNumber] == 1) {

			PlayerPrefs.SetInt("car", 4);
		}



	}
	private int[] iconOnOff = new int[] {0,1,1,1,1};
	/// <summary>
	/// Prices line up with carNumber. For example, buying car 3 with 12000 coins leaves 2000.
	/// </summary>
	private int[] price = new int[] {0,0,4000,10000,15000};
	private int totalCoins;
	public Text TotalCoin;

	public Text insufficient;
	public Image[] lockIcon;
	public Sprite[] performanceSprite;
	public GameObject buy;
	public GameObject[] CostText;
	public GameObject[] BuyText;
	private Vector3 newPosition;
	public Button prev;
	public Button next;
	public Sprite[] car;
	public Image car_;
	public GameObject storePanel;
	public Image[] specs;

	public int[,] specsSize = new int[3,4]{{-50,-60,-80,-60},{-40,-50,-70,-30},{-35,-30,-50,-10}};

	public void Buy_bttn()
	{
		// If there are too few coins, no purchase is made and the store panel opens instead.
		if (totalCoins >= price [carNumber]) {
			totalCoins -= price[carNumber];
			PlayerPrefs.SetInt("Coin", totalCoins);
			if(carNumber==1)
			{PlayerPrefs.SetInt("car1", 1);}
			if(carNumber==2)
			{PlayerPrefs.SetInt("car2", 1);}
			if(carNumber==3)
			{PlayerPrefs.SetInt("car3", 1);}
			if(carNumber==4)
			{PlayerPrefs.SetInt("car4", 1);}

			// checkLockIcon reloads the flags from PlayerPrefs, so the flag just set hides the
			// lock and buy widgets.
			checkLockIcon();
			TotalCoin.text = totalCoins + string.Empty;
		}
		else {
			storePanel.SetActive(true);
		}

	}

	public void Select_bttn()
	{
		Debug.Log("Select_bttn");
	}

	public void Back_bttn()
	{
		Application.LoadLevel("MainMenu");
	
		
	}
	/// <summary>
	/// Shows only player[carNumber - 1]. Any value other than 1, 2 or 3 falls to the last branch
	/// and shows player[3]. Only lockIcon[0], CostText[0] and BuyText[0] are changed.
	/// </summary>
	public void checkLockIcon()
	{
		if(carNumber==1)
		{
			player[0].SetActive(true);
			player[1].SetActive(false);
			player[2].SetActive(false);
			player[3].SetActive(false);
			
		}
		else if(carNumber==2)
		{
			player[0].SetActive(false);
			player[1].SetActive(true);
			player[2].SetActive(false);
			player[3].SetActive(false);
			
		}
		else if(carNumber==3)
		{
			player[0].SetActive(false);
			player[1].SetActive(false);
			player[2].SetActive(true);
			player[3].SetActive(false);
			
		}
		else
		{
			player[0].SetActive(false);
			player[1].SetActive(false);
			player[2].SetActive(false);
			player[3].SetActive(true);
			
		}

		if(carNumber==1)
		{	prev.interactable=false;
			next.interactable=true;
		}
		else if(carNumber>1 && carNumber<4){
			prev.interactable=true;
			next.interactable=true;
		}
		else if(carNumber==4){
			prev.interactable=true;
			next.interactable=false;
		}

		// Every change of selection closes the store panel, including a change right after a
		// purchase.
		storePanel.SetActive (false);
		loadGameData ();
		if (iconOnOff [carNumber] == 1) {
			Debug.Log("FGF");
			lockIcon [0].enabled=false;
			buy.SetActive(false);
			// The parents of the text objects are switched, so each whole label group shows or
			// hides together.
			BuyText [0].transform.parent.transform.gameObject.SetActive (false);
			CostText[0].transform.parent.transform.gameObject.SetActive (false);
		} else {
			CostText[0].transform.parent.transform.gameObject.SetActive (true);
			CostText[0].GetComponent<Text> ().text = price[carNumber] + string.Empty;
			lockIcon [0].enabled = true;
			buy.SetActive (true);
			BuyText [0].transform.parent.transform.gameObject.SetActive (true);
		}
	}

	public void storeBttn()
	{
		storePanel.SetActive (true);
	}

	public void ResetGame()
	{
		// Runs Start again, which rereads coins and flags and returns to car 1.
		Start ();
	}
}
