/*
 * Plain holder that pairs an item ID with an item number.
 */
using UnityEngine;
using UnityEngine.UI;

public class TaskCardsData
{
	public int itemID;
	public int itemNumber;
}
