/*
 * Plain data record for one opponent: names, an artwork key, starting amounts for each resource,
 * and caps for shields and colony.
 */
using UnityEngine;

public class campaignClass
{
	public string nameLeader;
	public string nameColony;
	public string Artwork;

	public int startingBrick;
	public int startingtech;
	public int startingRecruit;
	public int startingcolony;
	public int startingshield;
	public int startingProfit;
	public int startingLab;
	public int startingArmy;

	public int maximumshields;
	public int maximumcolony;
}
