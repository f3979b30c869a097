/*
 * Fills a progress bar as crops under this object are cut. Start uses the number of children as
 * the total, each Counter call adds one, and at 100% the level is flagged as cleared.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using KGF;


public class CounteScript : MonoBehaviour
{

	public float cropsCount;
	public float maxcount;
	public Image Result;
	public Text Progress;
	void Start()
	{

		maxcount = transform.childCount;
		Result.fillAmount = 0f;
	}

	public void Counter()
	{
		cropsCount++;
		// Float division of the running count by the child total: with 40 children, the 10th call
		// gives 0.25, a quarter-filled bar and "25%".
		var fraction = cropsCount / maxcount;
		Result.fillAmount = fraction;
		var progress = fraction * 100;
		// The "0" format rounds, so 2 of 3 crops (66.67) shows "67%".
		Progress.text = progress.ToString("0") + "%";

		// Calls after the total is reached set the flag again.
		if (progress >= 100)
		{
			CallGameComplete();
		}
	}

	void CallGameComplete()
	{
		GameManager.LevelCleared = true;
	}
}
