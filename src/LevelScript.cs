/*
 * Prepares a puzzle level. Awake parents the tk2d camera, resets the battle, builds the in-battle
 * character list from the chosen army plus Coins, and creates the item UI. Start turns off both
 * cameras and input; domove turns the cameras on after 0.1 s and allows play 4.3 s later. doexit
 * slides the game manager away and destroys this object.
 */
using System;
using System.Collections;
using UnityEngine;

public class LevelScript : MonoBehaviour
{
	private void Awake()
	{
		this.tkcamera.transform.parent = base.transform;
		this.screenBottomLeft = this.gameCamera.ScreenToWorldPoint(new Vector3(0f, 0f, 0f));
		Global.Cansuggestion = true;
		BattleManager.initBattle();
		if (Global.LevelNow == 1)
		{
			Global.ChoosenArmy.Clear();
			Global.ChoosenArmy.Add(Chacter.Peasants.ToString());
			Global.ChoosenArmy.Add(Chacter.Swordsmen.ToString());
			Global.ChoosenArmy.Add(Chacter.Pikemen.ToString());
		}
		// Coins is added to the shared ChoosenArmy list itself, not to a copy; every name in it
		// must parse as a Chacter, or Enum.Parse throws.
		Global.ChoosenArmy.Add("Coins");
		BattleManager.InbattleChacter.Clear();
		foreach (string a in Global.ChoosenArmy)
		{
			BattleManager.InbattleChacter.Add((Chacter)Enum.Parse(typeof(Chacter), a));
		}
		GameObject itemUI = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("UI/gameItemUI"));
		itemUI.transform.parent = this.tk2danchor.transform;
		itemUI.transform.localPosition = new Vector3(7.732653f, 23.56473f, 18f);
		this.gmui = itemUI.GetComponent<gameItemUI>();
	}

	private IEnumerator TopFootmove()
	{
		yield return new WaitForSeconds(2.2f);
		yield break;
	}

	private void Start()
	{
		this.gameCamera.enabled = false;
		this.tkcamera.enabled = false;
		this.gameManager.isGameOver = true;
		JMFUtils.gm.canMove = false;
		base.StartCoroutine("domove");
		this.winning.movesText = this.gmui.movesTxtObject;
		string[] coinsSlot = Global.CharactersSlot[Chacter.Coins.ToString()].Split(',');
		if (coinsSlot.Length > 0)
		{
			// The first field of the Coins slot is passed as the level; the x of the returned
			// vector, truncated to int, becomes Coinsper.
			Global.Coinsper = (int)AttackValues.getData(Chacter.Coins, int.Parse(coinsSlot[0])).x;
		}
		if (Global.LevelNow != 1)
		{
			UnityEngine.Object.Instantiate(Resources.Load("UI/startshanzuozi"));
		}
		Global.PazzleCam = this.tkcamera;
		Umeng.GA.StartLevel(Global.LevelNow.ToString());
	}

	private IEnumerator domove()
	{
		yield return new WaitForSeconds(0.1f);
		this.gameCamera.enabled = true;
		this.tkcamera.enabled = true;
		if (Global.MusicEff)
		{
			iTween.AudioTo(JMFUtils.gm.audioScript.player.gameObject, 0.5f, 1f, 1f);
			JMFUtils.gm.audioScript.player.clip = JMFUtils.gm.audioScript.audioLib.bgm;
			JMFUtils.gm.audioScript.player.Play();
		}
		yield return new WaitForSeconds(1.8f);
		yield return new WaitForSeconds(2.5f);
		// Play becomes possible 4.4 s after Start: 0.1 + 1.8 + 2.5.
		this.gameManager.isGameOver = false;
		JMFUtils.gm.canMove = true;
		yield break;
	}

	public void doexit()
	{
		LeanTween.moveLocalX(this.gameManager.gameObject, this.gameManager.transform.localPosition.x + 40f, 0.6f).setEase(LeanTweenType.easeInBack).setOnComplete(this.onExitTweenComplete);
		// Destroying after 0.8 s lets the 0.6 s tween finish and its callback turn off the camera
		// first.
		UnityEngine.Object.Destroy(base.gameObject, 0.8f);
	}

	private void onExitTweenComplete()
	{
		this.gameCamera.enabled = false;
	}

	private void Update()
	{
	}

	public Camera tkcamera;

	public tk2dCameraAnchor tk2danchor;

	public GameManager gameManager;

	public WinningConditions winning;

	public Camera gameCamera;

	public tk2dCamera tk2dcam;

	private Vector3 screenBottomLeft;

	private gameItemUI gmui;
}
