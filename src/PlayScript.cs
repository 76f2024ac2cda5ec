/*
 * Starts a chosen level, either through NewLevelSelection or when a level object in the scene is
 * tapped. It stores the level's coin value, swaps the menu panels for a loading panel, resets
 * stars to 3 and logs a level_start_29 analytics event. Two seconds later, Load stops the menu
 * music and loads the next scene in build order. Start publishes the instance in ins and sets
 * world gravity.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.Analytics;
using UnityEngine.Advertisements;
using UnityEngine.Analytics.Experimental;

public class PlayScript : MonoBehaviour
{
	private void Start()
	{
		PlayScript.ins = this;
		AnalyticsEvent.GameStart(null);
		Physics.gravity = new Vector3(0f, -10f, 0f);
	}

	public void NewLevelSelection()
	{
		// CurrentLevel is 1-based and Coins is 0-based, so level 3 reads Coins[2]; the caller must
		// set CurrentLevel before this runs.
		MainMenu.currentLevelCoins = MainMenu.Instance.Coins[MainMenu.CurrentLevel - 1];
		MainMenu.Instance.LoadingPanel.SetActive(true);
		MainMenu.Instance.levelselectionenviornement.SetActive(false);
		MainMenu.Instance.LevelSelectionPanel.SetActive(false);
		base.Invoke("Load", 2f);
		GameManager.star = 3;
		MainMenu.Instance.buttonsounds.Play();
		Dictionary<string, object> dictionary = new Dictionary<string, object>();
		dictionary.Add("level_index", MainMenu.CurrentLevel);
		Analytics.CustomEvent("level_start_29", dictionary);
	}

	private void Update()
	{
		try
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit raycastHit = default(RaycastHit);
			if (Input.GetMouseButtonUp(0) && Physics.Raycast(ray, out raycastHit))
			{
				try
				{
					if (raycastHit.collider.tag == "Level1")
					{
						try
						{
							// The collider's name must be the level number as text, so an object
							// named 5 selects level 5; a non-numeric name throws, the empty catch
							// skips the start sequence, and the analytics event below still fires
							// with the earlier CurrentLevel.
							MainMenu.CurrentLevel = int.Parse(raycastHit.collider.name);
							MainMenu.currentLevelCoins = MainMenu.Instance.Coins[MainMenu.CurrentLevel - 1];
							MainMenu.Instance.LoadingPanel.SetActive(true);
							MainMenu.Instance.levelselectionenviornement.SetActive(false);
							MainMenu.Instance.LevelSelectionPanel.SetActive(false);
							base.Invoke("Load", 2f);
							GameManager.star = 3;
							MainMenu.Instance.buttonsounds.Play();
						}
						catch (Exception)
						{
						}
						Dictionary<string, object> dictionary = new Dictionary<string, object>();
						dictionary.Add("level_index", MainMenu.CurrentLevel);
						Analytics.CustomEvent("level_start_29", dictionary);
						try
						{
							_ads_manager.Instance._show_admob_Banner(GoogleMobileAds.Api.AdPosition.TopLeft);
						}
						catch (Exception)
						{
						}
					}
				}
				catch (Exception)
				{
				}
			}
		}
		catch (Exception)
		{
		}
	}

	private void Load()
	{
		MainMenu.Instance.mainmenumusic.Stop();
		// The level scene must sit directly after the menu scene in the build settings.
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
		try
		{
			_ads_manager.Instance.hideBanner();
		}
		catch (Exception)
		{
		}
	}

	public static PlayScript ins;
}
