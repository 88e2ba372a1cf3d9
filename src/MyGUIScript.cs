using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// GUI icin script
/// </summary>
public class MyGUIScript : MonoBehaviour
{
		public static MyGUIScript instance; /// The _instance of the class

		public GameObject truck; /// The truck GameObject.

		public GameObject kasa; /// The kasa.

		public Sprite hboff; /// The hboff.

		public Sprite hbon; /// The hbon.

		public  Text timerValue; /// The timer value.

		public Text scoreValue; /// The score value.

		public Text distanceValue; /// The distance value.

		public Text scoreFinishedValueText; /// The score finished value text.

		private Vector3 initialTruckPos; /// The initial truck position.
		private Vector3 initialKasaPos; /// The initial kasa position.
		private Vector3 initialCargoPos;  /// The initial cargo position.

		private Quaternion originalTruckRotation; /// The original truck rotation.
	
		private Quaternion originalKasaRotation;  /// The original kasa rotation.

		/// <summary>
		/// Gets a value indicating whether Game is [Runinng].
		/// </summary>
		/// <value><c>true</c> if running; otherwise, <c>false</c>.</value>
		public bool OyunBasladi {
				get { return oyunbasladi; }
		}

		/// <summary>
		/// Gets a value indicating whether is [Car Mode].
		/// </summary>
		/// <value><c>true</c> if car; otherwise, <c>false</c>.</value>
		public bool CarMode {
				get { return carmode; }
		}

		public  Transform cranepozisyon;  /// The cranepozisyon.

		private float distance;  /// The distance.

		private int kalanMesafe; /// The kalan mesafe.

		public Transform containerspawn;  /// The containerspawn.

		public GameObject mainCamera;  /// The main camera.

		public GameObject craneCamera; /// The crane camera.

		public GameObject tildWin; /// The tild window.

		public string[] mesajTxt; /// The mesaj text.

		/// <summary>
		/// The paused.
		/// </summary>
		[HideInInspector] public
		bool paused;

		/// <summary>
		/// The map camera.
		/// </summary>
		[HideInInspector] public
		CarCameras mapCamera;

		public GameObject CraneButtonGroup; /// The crane button group.

		//Car Gaz Freni Panel
		public GameObject gazfrenpanel; /// The gazfrenpanel.

		/// <summary>
		/// The handbrake.
		/// </summary>
		public GameObject handbrake;

		/// <summary>
		/// The direksiyon.
		/// </summary>
		public GameObject direksiyon;

		/// <summary>
		/// The att window.
		/// </summary>
		public GameObject attWindow;  

		/// <summary>
		/// The levelfailed image.
		/// </summary>
		public GameObject levelfailedImg;

		/// <summary>
		/// The panel level finish.
		/// </summary>
		public GameObject panelLevelFinish;

		/// <summary>
		/// The karanlik.
		/// </summary>
		public GameObject karanlik;  

		/// <summary>
		/// The caractivate.
		/// </summary>
		public GameObject caractivate;

		/// <summary>
		/// The craneactivate.
		/// </summary>
		public GameObject craneactivate;

		/// <summary>
		/// The spawn status.
		/// </summary>
		[HideInInspector] public
		bool spawnStatus;

		private int yuklenenkonteynir; /// The yuklenenkonteynir.

		private int displayScore; /// The display score.

		private bool oyunbasladi;  /// The oyunbasladi.

		/// <summary>
		/// The cloneobje.
		/// </summary>
		[HideInInspector] public
		GameObject cloneobje;

		/// <summary>
		/// The clonefinish.
		/// </summary>
		[HideInInspector] public
		GameObject clonefinish;

		private bool carmode; //Oyun baslayinca false;

		/// <summary>
		/// The main level active.
		/// </summary>
		[HideInInspector] public
		bool mainLevelActive;

		public GameObject yonGO; /// The yon go.

		private bool birkere_n1 = true; /// The birkere_n1.

		private bool birkerebonus = true; /// The birkerebonus.

		public Button[] mybtns; /// The mybtns.

		/// <summary>
		/// The pause button.
		/// </summary>
		public Button pauseButton;

		private DashBoard _dashboard;

		/// <summary>
		/// The time running low threshold.
		/// </summary>
		public int timeRunningLowThreshold = 10;

		/// <summary>
		/// Runs before any Start, so the instance and the start pose are ready before other scripts
		/// act on them.
		/// </summary>
		private void Awake ()
		{
				CreateInstance ();
		
				if (CraneButtonGroup)
						CraneButtonGroup.SetActive (false);
		
				if (handbrake)
						handbrake.SetActive (false);
		
				if (attWindow)
						attWindow.SetActive (false);
		
				// Falls back to tag lookup only when nothing was assigned in the Inspector; a
				// missing "Truck" or "Trailer" object makes the lines below throw.
				if (truck == null) {
						truck = GameObject.FindWithTag ("Truck");
				}

				if (kasa == null) {
						kasa = GameObject.FindWithTag ("Trailer");
				}

				// The bodies are made kinematic before the pose is recorded, so the stored start
				// position is not taken while the truck is moving.
				TruckVelZero ();

				initialTruckPos = truck.transform.position;
				originalTruckRotation = truck.transform.rotation;
	
				initialKasaPos = kasa.transform.position;
				originalKasaRotation = kasa.transform.rotation;
		}
	
		/// <summary>
		/// The first instance to wake is kept; later copies never replace it.
		/// </summary>
		private void CreateInstance ()
		{	
				if (instance == null) {
						instance = this;
				}
		}
	
		// Use this for initialization
		void  Start ()
		{
				// Clears listeners added at runtime so that PauseWin is the only click handler
				// added from code.
				if (pauseButton) {
						pauseButton.onClick.RemoveAllListeners ();
						pauseButton.onClick.AddListener (() => {
								PauseWin ();
						});
				}
		
				// The map camera starts disabled and is switched on only in car mode by CarActive.
				if (GameObject.FindWithTag ("MapCamera") != null) {
						mapCamera = GameObject.FindWithTag ("MapCamera").GetComponent<CarCameras> ();
						mapCamera.GetComponent<Camera>().enabled = false;
				}
		}

		// Update is called once per frame
		void  Update ()
		{
				if (LevelLogic.instance.gameStart) {
						if (Input.GetKey ("escape")) {
								PauseWin ();
						}

						DisplayIngameStatistics (true);

						DisplayScore ();

						if (LevelLogic.instance.kargoReady) {
								KargoReadyWindow ();
						}

						if (carmode) {
								if (yonGO)
										yonGO.transform.LookAt (LevelLogic.instance.FinishPozisyon);
			
								DistanceCheck ();
				
								BonusVerelimmi ();
						}
				}
		}

		/// <summary>
		/// Pauses the window.
		/// </summary>
		public void PauseWin ()
		{
				paused = !paused;
		
				if (paused) {
						LoadXML.instance.FindRandomGame ();//LoadXML Script..
						LoadXML.instance.ShowMoreGames (true);//LoadXML Script..
			
						AttnWin (true, "pause", "\n !!! P A U S E D  G A M E !!!");
			
						// AttnWin has already set gameStart false, so Update stops its checks
						// while the game is paused.
						Time.timeScale = 0f;

				} else {
						LoadXML.instance.ShowMoreGames (false);//LoadXML Script..
						AttnWin (false, "pause", string.Empty);
						Time.timeScale = 1f;
				}
		}

		/// <summary>
		/// Cars the switch clicked.
		/// </summary>
		public void CarSwitchClicked ()
		{
				yuklenenkonteynir = KargoCheck ();

				// The win condition is an exact match between the crates inside the truck bed and
				// the level's cargo count.
				if (yuklenenkonteynir == LevelLogic.instance.KargoSayisi) {//Kargolar basta tespit ediliyor.
						// The magnet must be released before driving off, or the container would
						// still hang from the crane. The tagged "magnet" object must exist.
						if (GameObject.FindWithTag ("magnet").GetComponent<AttachOnCollision_QR2> ().BaglantiVarmi) {
								AttnWin (true, "ok", "!!! Release Magnet / Hook !!!");
								return;
						}

						CrateActivate (cloneobje, true);

						// Before this point birkere_n1 is true, so the loading bonus is paid at
						// most once a run; ResetGame sets it back to true.
						if (birkere_n1) {
								UpdateScore (true, 0); 
								birkere_n1 = false;
						}

						CarActive (true);

						Debug.Log ("Kargolar tamam");
			
				} else {
						AttnWin (true, "ok", "!!! Missing Container !!!\n You should load => " + LevelLogic.instance.KargoSayisi + " <= cargo");
				}
		}

		/// <summary>
		/// Kargos the ready window.
		/// </summary>
		private void  KargoReadyWindow ()
		{
				// The rope and the crane are stopped before control passes to the truck, so they
				// do not keep moving while unattended.
				GameObject.FindWithTag ("Rope").GetComponent<RopeUpDownControl> ().RopeYukari (false);
				GameObject.FindWithTag ("Rope").GetComponent<RopeUpDownControl> ().RopeAsagi (false);
				GameObject.FindWithTag ("Crane").GetComponent<CraneControl> ().CraneMove ("dur");

				CrateActivate (cloneobje, true);

				if (birkere_n1) {
						UpdateScore (true, 0);
						birkere_n1 = false;
				}
			
				CarActive (true);

				AttnWin (true, "ok", "! CONGRATULATIONS ! \n Containers Loaded. \n You are ready to Go...");

				// The flag is cleared so that Update opens this window only once.
				LevelLogic.instance.kargoReady = false;		

		}

		/// <summary>
		/// Kargos the dustu window.
		/// </summary>
		public void KargoDustuWindow ()
		{
				FreezeRigidbodyAgain (); //Halatlar durduldu, fizik donduruldu...
		
				AttnWin (true, "replay", "\n ! ATTENTION ! \n Containers fell. \n" + mesajTxt [Random.Range (0, mesajTxt.Length)]); 				

				// Random.Range with int arguments excludes the upper bound, so the value is 0..6.
				// Values 4..6 give a 3-in-7 chance of an interstitial.
				int zamanlayici = Random.Range (0, 7); //0-6
				if (zamanlayici >= 4) {
						Invoke ("AdsGetir", 0.5f);//Interstitial
				}


				LoadXML.instance.ShowMoreGames (true);//LoadXML Script
		}

		/// <summary>
		/// Kargos the ready window o showed.
		/// </summary>
		public void KargoReadyWinOKClicked ()
		{
				AttnWin (false, "ok", string.Empty);
				
		}

		/// <summary>
		/// Replays the clicked.
		/// </summary>
		public void ReplayButtonClicked ()
		{
				AttnWin (false, "replay", string.Empty);

				LevelLogic.instance.RestartLevel ();

				LoadXML.instance.ShowMoreGames (false);
		}

		/// <summary>
		/// Buttons the next clicked.
		/// </summary>
		public void NextButtonClicked ()
		{
				AttnWin (false, "next", string.Empty);
		
				LevelLogic.instance.NextLevel ();

				LoadXML.instance.ShowMoreGames (false);
		}

		/// <summary>
		/// Levels the clicked.
		/// </summary>
		public void LevelsButtonClicked ()
		{
				AttnWin (false, "pause", string.Empty);
		
				LevelLogic.instance.MenuGetir (true);//LevelLogic Script

				LoadXML.instance.ShowMoreGames (false);//LoadXML Script
		}

		/// <summary>
		/// Atentions the window.
		/// </summary>
		/// <param name="durum">If set to <c>true</c> shows the window.</param>
		/// <param name="btn">Button.</param>
		/// <param name="txt">Text.</param>
		private void  AttnWin (bool durum, string btn, string txt)
		{
				// Any AttnWin call drives the shared overlay: showing it sets gameStart false,
				// which stops Update, and hiding it sets gameStart true and restores timeScale to
				// 1. Both happen only when attWindow is set.
				if (karanlik) {
						karanlik.SetActive (durum);
				}
		
				if (attWindow != null) {
						attWindow.SetActive (durum);
			
						// mybtns must hold at least seven buttons, because "pause" uses index 6.
						// An unknown btn value still toggles the overlay and the text.
						switch (btn) {
						case "ok":
								mybtns [0].gameObject.SetActive (durum);
								break;
			
						case "replay":
								mybtns [1].gameObject.SetActive (durum);
								mybtns [3].gameObject.SetActive (durum);
								mybtns [4].gameObject.SetActive (durum);
				
								if (levelfailedImg)
										levelfailedImg.SetActive (durum);

								break;
			
						case "alllevel":
								if (panelLevelFinish) {
										panelLevelFinish.SetActive (durum);
								}
				
								mybtns [1].gameObject.SetActive (durum);
								mybtns [3].gameObject.SetActive (durum);
								mybtns [4].gameObject.SetActive (durum);

								break;
			
						case "next":
								if (panelLevelFinish){
										panelLevelFinish.SetActive (durum);
								}
				
								mybtns [1].gameObject.SetActive (durum);
								mybtns [2].gameObject.SetActive (durum);
								mybtns [4].gameObject.SetActive (durum);

								break;
			
						case "pause":
								mybtns [4].gameObject.SetActive (durum);
								mybtns [5].gameObject.SetActive (durum);
								mybtns [6].gameObject.SetActive (durum);

								break;
						}
			
						if (durum) {
								attWindow.GetComponentInChildren<Text> ().text = txt;
						} else {
								Time.timeScale = 1f;
						}
			
						LevelLogic.instance.gameStart = !durum;//LevelLogic Script
				}
		}

		/// <summary>
		/// Els the freni kontrol.
		/// </summary>
		public void ElFreniKontrol ()
		{
				if (truck && truck.GetComponent<AxisCarController>().handbrakestatus) {
						AttnWin (true, "ok", "\n You must release the parking brake !..");
				}
		}

		/// <summary>
		/// Sures the biti FNC.
		/// </summary>
		public void SureBittiFnc ()
		{
				AttnWin (true, "replay", "\n Time is Up. Try Again.");
				Invoke ("AdsGetir", 0.3f);

				LoadXML.instance.ShowMoreGames (true);//LoadXML Script
	
		}
		

		/// <summary>
		/// Levels the biti FNC.
		/// </summary>
		public void LevelBittiFnc ()
		{
				FreezeRigidbodyAgain ();//Halatlar durduldu, fizik donduruldu...
		
				int odullendirmeonceki = 0;
		
				int odullendirme = GameStats.instance.GetSetScore;
		
				scoreFinishedValueText.text = string.Empty;
		
				DisplayScore (); //DisplayScore Function
		
				if (LevelLogic.instance.currentLevelNumber >= LevelLogic.instance.totalLevel) {
						AttnWin (true, "alllevel", "! CONGRATULATIONS ! \n YOU FINISHED ALL LEVELS.");
				} else {
						AttnWin (true, "next", "! CONGRATULATIONS ! \n You successfully completed this level.");
				}
		
				// iTween calls changeScoreText and then ShowAds by name, so renaming either method
				// breaks this silently. The count runs from 0 up to the final score, starting
				// after 1.5 s and lasting 1 s.
				iTween.ValueTo (this.gameObject, iTween.Hash ("from", odullendirmeonceki, "to", odullendirme,
			                               "time", 1, "easetype", iTween.EaseType.easeInOutCubic, "onupdate", "changeScoreText",
			                               "delay", 1.5f, "oncomplete", "ShowAds"));

				// The red fade starts 0.3 s before the count begins.
				iTween.ColorTo (scoreFinishedValueText.gameObject, iTween.Hash ("color", Color.red, "time", 1f, "delay", 1.2f));

		}

		/// <summary>
		/// changeScoreText method.
		/// </summary>
		/// <param name="newValue">New value.</param>
		void  changeScoreText (float newValue)
		{
				scoreFinishedValueText.text = string.Empty + Mathf.RoundToInt (newValue);
				SoundControl.Static.PlayBonusHit ();
		}

		/// <summary>
		/// Shows the ads.
		/// </summary>
		private void  ShowAds ()
		{ 
				Invoke ("AdsGetir", 0.3f);//Interstitial

				LoadXML.instance.ShowMoreGames (true);
		}

		/// <summary>
		/// Craness the switch clicked.
		/// </summary>
		public void  CraneSwitchClicked ()
		{
				CarActive (false);
		}

		/// <summary>
		/// Updates the score.
		/// </summary>
		/// <param name="artirazalt">If set to <c>true</c> artirazalt.</param>
		/// <param name="bonusValue">Bonus value.</param>
		public void  UpdateScore (bool artirazalt, int bonusValue)
		{
				// A bonus of 0 means "compute it": 1..4 (the upper bound is excluded) times the
				// seconds left. With 30 s left and a roll of 3, the bonus is 90.
				if (bonusValue == 0) {
						bonusValue = Random.Range (1, 5) * LevelLogic.instance.GetRemainingTime ();
				}

				Color renk;
		
				string isaret;

				if (artirazalt) {
						isaret = "+";
						renk = Color.blue;
						GameStats.instance.GetSetScore += bonusValue;

				} else {
						isaret = "-";
						renk = Color.red;
						GameStats.instance.GetSetScore -= bonusValue;
				}

				ScoreFlash.Push (isaret + bonusValue.ToString (), renk); //<---static class
		
				SoundControl.Static.BonusEffect ();
		}

		/// <summary>
		/// Displaies the ingame statistics.
		/// displays current incoming custom timer
		/// </summary>
		/// <param name="active">If set to <c>true</c> active.</param>
		private void DisplayIngameStatistics (bool active)
		{
				int timeRemaining = LevelLogic.instance.GetRemainingTime ();
				timerValue.text = GetTimeString (timeRemaining);

				if (timeRemaining <= timeRunningLowThreshold) {
						// The test is true only on the frame where Time.time passes a half-second mark
						// (for example 12.48 to 12.51). While time is low, the red is therefore
						// applied once per second.
						if ((int)(Time.time + 0.5F) > (int)(Time.time - Time.deltaTime + 0.5F)) {
							timerValue.color = Color.red;
						}
				} else {
						timerValue.color = Color.blue;
				}
		}

		/// <summary>
		/// Displays the score.
		/// </summary>
		public void  DisplayScore ()
		{
				if (GameStats.instance.GetSetScore < 0) {
						scoreValue.color = Color.red;
				} else {
						scoreValue.color = Color.blue;
				}
		
				scoreValue.text = GameStats.instance.GetSetScore.ToString ();
		}

		/// <summary>
		/// Nexts the level callback.
		/// </summary>
		private void NextLevelCallback ()
		{
				LevelLogic.instance.NextLevel ();
		}

		/// <summary>
		/// Gets the time string.
		/// </summary>
		/// <returns>The time string.</returns>
		/// <param name="timeRemaining">Time remaining.</param>
		private string GetTimeString (int timeRemaining)
		{
				// For example, 125 gives "2:05"; the seconds are padded to two digits and the
				// minutes are not.
				string minute = (timeRemaining / 60).ToString ();
				string second = (timeRemaining % 60).ToString ();
		
				if (second.Length == 1) {
						second = "0" + second;
				}
		
				return minute + ":" + second;
		}

		/// <summary>
		/// Crates the activate.
		/// </summary>
		/// <param name="gobje">Gobje.</param>
		/// <param name="activbool">If set to <c>true</c> activbool.</param>
		private void  CrateActivate (GameObject gobje, bool activbool)
		{
				cratecheck[] cc = gobje.GetComponentsInChildren<cratecheck> ();//Kalyon ile alakasi var...
		
				foreach (cratecheck a in cc) {
						a.check = activbool;
				}
		}

		/// <summary>
		/// Resets the game.
		/// </summary>
		public void ResetGame ()
		{
				if (truck != null) {
						if (caractivate != null)
								caractivate.SetActive (false);
			
						FreezeRigidbodyAgain ();//Halatlar durduldu, fizik donduruldu...
						TruckGoStartPos ();
				}

				if (cloneobje != null) {
						Destroy (cloneobje);
				}

				if (clonefinish != null) {
						Destroy (clonefinish);
				}

				GameStats.instance.GetSetScore = 0;
				birkere_n1 = true;
				birkerebonus = true;
		}

		/// <summary>
		/// Fs the step.
		/// </summary>
		/// <returns>The step.</returns>
		private IEnumerator FStep ()
		{
				carmode = false;
		
				ResetGame ();//ResetGame Function....
		
				if (mainCamera != null) {
						mainCamera.GetComponent<CarCameras> ().enabled = false;
						mainCamera.GetComponent<CarCamerasController> ().enabled = false;
				}


		
				if (craneCamera != null)  {
						craneCamera.GetComponent<CraneCamera> ().enabled = true;
						craneCamera.GetComponent<CraneCamera> ().CameraIndx = 0;
				}
		
				if (handbrake != null) {

						handbrake.GetComponent<Image>().sprite = hbon;
						handbrake.SetActive(false);
				}
		
				gazfrenpanel.SetActive (false);
		
				if (direksiyon != null) {
						direksiyon.SetActive (false);
				}
		
				if (craneactivate != null) {
						craneactivate.SetActive (false);
				}
		
				if (CraneButtonGroup != null) {
						CraneButtonGroup.SetActive (true);
				}

				if (cloneobje) {
						Destroy (cloneobje);
				}
		
				if (clonefinish) {
						Destroy (clonefinish);
				}

				yield return new WaitForSeconds (1);

				cloneobje = (GameObject)Instantiate (LevelLogic.instance.ContPrefab, containerspawn.position, containerspawn.rotation);
				clonefinish = (GameObject)Instantiate (LevelLogic.instance.FinishPrefab, LevelLogic.instance.FinishPozisyon.position, LevelLogic.instance.FinishPozisyon.rotation);

				// Crate checks start off while the crane is loading and are switched on in
				// CarSwitchClicked or KargoReadyWindow.
				CrateActivate (cloneobje, false);//Kalyon...
				KalanMesafeFnc ();//Mesafe...

				if (yonGO)
						yonGO.SetActive (false);

				if (truck != null) {
			
						if (GameObject.FindWithTag ("Dashboard") != null) {
								_dashboard = GameObject.FindWithTag ("Dashboard").GetComponent <DashBoard>();
								_dashboard.speedoMeterDimension = 0f;
						}
			
						var mcc = GameObject.FindWithTag ("MainCamera").GetComponent<CarCamerasController> ();
						mcc.SetCamera (0, truck.transform, true);
			
						// mapCamera must have been found in Start, or this line throws.
						mapCamera.target = truck.transform;
						mapCamera.camera.enabled = false;
			
						if (caractivate != null)
								caractivate.SetActive (true);
				}
		}

		/// <summary>
		/// Kalans the mesafe FNC.
		/// </summary>
		private void  KalanMesafeFnc ()
		{
				// The cast truncates, so 12.9 m is shown as "12 m".
				kalanMesafe = (int)Vector3.Distance (clonefinish.transform.position, truck.transform.position);
				if (kalanMesafe < 0) {
						kalanMesafe = 0;
				}//Mesafe Negatif olursa 0 olarak gosteriliyor.....

				if (distanceValue) {

						distanceValue.text = kalanMesafe.ToString () + " m";

				}
		}

		/// <summary>
		/// Firsts the step.
		/// </summary>
		public void  FirstStep ()
		{
				carmode = false;
		
				oyunbasladi = false;
		
				StartCoroutine (FStep ());
		
				// StartCoroutine returns at the first yield, so this flag is true while spawning
				// is still pending.
				oyunbasladi = true;
		
				// The truck is released 2 s after the reset, which is after the 1 s spawn wait in
				// FStep. Renaming TruckRgidbodyNone breaks this string call.
				Invoke ("TruckRgidbodyNone", 2);
		}

		/// <summary>
		/// Cars the active.
		/// </summary>
		/// <param name="bvalue">If set to <c>true</c> bvalue.</param>
		void  CarActive (bool bvalue)
		{
				mapCamera.camera.enabled = bvalue;
				carmode = bvalue;
		
				if (yonGO) {
						yonGO.SetActive (bvalue);
				}
		
				if (craneCamera != null) {
						craneCamera.GetComponent<CraneCamera> ().enabled = !bvalue;
				}
		
				if (mainCamera != null) {
						mainCamera.GetComponent<CarCameras> ().enabled = bvalue;
						mainCamera.GetComponent<CarCamerasController> ().enabled = bvalue;
				}
		
				if (craneactivate != null) {
						craneactivate.SetActive (bvalue);
				}
		
				gazfrenpanel.SetActive (bvalue);//Gas and Brake Buttons... True or false......
		
				if (handbrake != null) {
						handbrake.SetActive (bvalue);
				}
		
				if (caractivate != null) {
						caractivate.SetActive (!bvalue);
				}
		
				if (CraneButtonGroup != null) {
						CraneButtonGroup.SetActive (!bvalue);
				}
		
				// A missing or 0 "carControlTD" preference selects the on-screen wheel. Any other
				// value selects tilt, which shows the tilt hint.
				if (PlayerPrefs.GetInt ("carControlTD", 0) == 0 && direksiyon != null) {
						direksiyon.SetActive (bvalue);
			
				} else {
						if (tildWin != null && bvalue) { //carmode true iken.....
								TildWindowFnc (); //Telefonu egme penceresi....
						}
				}
		}

		/// <summary>
		/// Tilds the window FNC.
		/// </summary>
		private void  TildWindowFnc ()
		{
				// The hint is shown at most three times in total, because the counter is saved in
				// PlayerPrefs across sessions.
				if (PlayerPrefs.GetInt ("tiltPlayTimes", 0) < 3) {
			
						PlayerPrefs.SetInt ("tiltPlayTimes", PlayerPrefs.GetInt ("tiltPlayTimes", 0) + 1);
			
						tildWin.SetActive (true);
			
				}
		}

		/// <summary>
		/// Distances the check.
		/// </summary>
		private void  DistanceCheck ()
		{
				if (truck != null) {
						distance = Vector3.Distance (truck.transform.position, cranepozisyon.position);
			
						// The crane button is shown within 25 m of the crane. At exactly 25 m both
						// checks run and the button ends up active.
						if (distance >= 25 && craneactivate != null) {
								craneactivate.SetActive (false);
						}
			
						if (distance <= 25 && craneactivate != null) {
								craneactivate.SetActive (true);
						}
			
						KalanMesafeFnc ();
				}
		}


		/// <summary>
		/// If distance is smaller than 10 meters, and container ok !!!
		/// </summary>
		void BonusVerelimmi ()
		{
				if (truck != null) {
						float kargosahamesafe = Vector3.Distance (truck.transform.position, LevelLogic.instance.FinishPozisyon.position);
			
						// A one-time bonus is paid when the truck is within 10 m of the finish
						// with every container still on board.
						if (kargosahamesafe <= 10 && birkerebonus) {
								if (KargoCheck () == LevelLogic.instance.KargoSayisi) {
										UpdateScore (true, 0);

										birkerebonus = false;
								
								}
						}
				}
		}

		/// <summary>
		/// Kargos the check.
		/// </summary>
		/// <returns>The check.</returns>
		public int  KargoCheck ()
		{
				int totalcontainer = 0;
				Bounds boundcheckTruck;
				// Only the crate pivot positions are tested against the bed collider's world
				// bounds. A crate that overhangs but has its pivot inside still counts.
				GameObject gotruck = GameObject.FindWithTag ("tirkorsesi");//Quadra
		
				boundcheckTruck = gotruck.GetComponent<Collider> ().bounds;

				foreach (GameObject crates in GameObject.FindGameObjectsWithTag("crate")) {
						if (boundcheckTruck.Contains (crates.transform.position)) {
								totalcontainer++;
						}
				}

				return totalcontainer;
		}

		/// <summary>
		/// Truck the rgidbody none.
		/// </summary>
		public void  TruckRgidbodyNone ()
		{
				truck.GetComponent<Rigidbody>().WakeUp ();
				kasa.GetComponent<Rigidbody>().WakeUp ();

				truck.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
				kasa.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		
				// The handbrake is engaged as physics is released, so the truck does not roll
				// away.
				truck.GetComponent<AxisCarController> ().handbrakestatus = true;

				truck.GetComponent<Rigidbody>().isKinematic = false;
				kasa.GetComponent<Rigidbody>().isKinematic = false;

		}

		/// <summary>
		/// Freezes the rigidbody again.
		/// </summary>
		public void  FreezeRigidbodyAgain ()
		{
				truck.GetComponent<Rigidbody>().Sleep ();
				kasa.GetComponent<Rigidbody>().Sleep ();

				// All position and rotation axes are frozen and the bodies are also made
				// kinematic, so nothing moves during dialogs or resets.
				truck.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
				kasa.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
		
				truck.GetComponent<Rigidbody>().isKinematic = true;
				kasa.GetComponent<Rigidbody>().isKinematic = true;
		}

		/// <summary>
		/// TRUCKS the velocity is zero by assign kinematic is true and resetting gear and rpm 
		/// </summary>
		public void  TruckVelZero ()
		{
				truck.GetComponent<Rigidbody>().isKinematic = true;
				kasa.GetComponent<Rigidbody>().isKinematic = true;
				truck.GetComponent<Drivetrain> ().gear = 1;
				truck.GetComponent<Drivetrain> ().rpm = 0f;
		}

		/// <summary>
		/// Trucks the go start position by assign rotation.
		/// </summary>
		private void  TruckGoStartPos ()
		{
				// Restores the pose captured in Awake. Gear and rpm are reset as well, so the
				// truck does not drive off in its previous gear.
				truck.transform.position = initialTruckPos;
				truck.transform.rotation = originalTruckRotation;
		
				kasa.transform.position = initialKasaPos;
				kasa.transform.rotation = originalKasaRotation;
				truck.GetComponent<Drivetrain> ().gear = 1;
				truck.GetComponent<Drivetrain> ().rpm = 0f;
		}

		/// <summary>
		/// Handbrakes the click.
		/// </summary>
		public void  HandBrakeClick ()
		{
				truck.GetComponent<AxisCarController>().handbrakestatus = !truck.GetComponent<AxisCarController>().handbrakestatus;
		
				// The icon follows the new handbrake state.
				if (truck.GetComponent<AxisCarController>().handbrakestatus) {
						
						handbrake.GetComponent<Image>().sprite = hbon;
		
				} else {
						handbrake.GetComponent<Image>().sprite = hboff;
				}
		}

		/// <summary>
		/// Get Ads Code..
		/// </summary>
		void AdsGetir ()
		{
				SA.Pattern.Singleton<AndroidAdMobController>.instance.StartInterstitialAd();
		}
}
