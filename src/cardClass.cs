/*
 * Holds one card's data as public fields and has no behaviour of its own: new and old names, a
 * description, a frequency, three costs, colour and artwork keys, a float priority, integer effect
 * amounts, and boolean flags for special effects.
 */
using UnityEngine;

public class cardClass
{
	public string NewName;
	public string OldName;
	public string Description;
	public int Frequency;
	public int BrickCost;
	public int techCost;
	public int RecruitCost;
	public string Colour;
	public string Artwork;
	public float Priority;
	/// <summary>
	/// The effect amounts come in Self/Enemy pairs for each resource, and each one is 0 unless it
	/// is set.
	/// </summary>
	public int utilDamagecolonyToEnemy;
	public int utilDamagecolonyToSelf;
	public int utilDamageToEnemy;
	public int utilDamageToSelf;
	public int utilRemoveshieldFromSelf;
	public int utilRemoveshieldFromEnemy;
	public int utilRemoveProfitFromSelf;
	public int utilRemoveProfitFromEnemy;
	public int utilRemoveBrickFromSelf;
	public int utilRemoveBrickFromEnemy;
	public int utilRemoveLabFromSelf;
	public int utilRemoveLabFromEnemy;
	public int utilRemovetechFromSelf;
	public int utilRemovetechFromEnemy;
	public int utilRemovearmyFromSelf;
	public int utilRemovearmyFromEnemy;
	public int utilRemoveRecruitsFromSelf;
	public int utilRemoveRecruitsFromEnemy;
	public int utilAddcolonyToSelf;
	public int utilAddcolonyToEnemy;
	public int utilAddshieldToSelf;
	public int utilAddshieldToEnemy;
	public int utilAddProfitToSelf;
	public int utilAddProfitToEnemy;
	public int utilAddBrickToSelf;
	public int utilAddBrickToEnemy;
	public int utilAddLabToSelf;
	public int utilAddLabToEnemy;
	public int utilAddarmyToSelf;
	public int utilAddarmyToEnemy;
	public int utilAddtechToSelf;
	public int utilAddtechToEnemy;
	public int utilAddRecruitsToSelf;
	public int utilAddRecruitsToEnemy;
	/// <summary>
	/// Each flag is false unless it is set when the card is built.
	/// </summary>
	public bool utilPlayAgain;
	public bool utilMotherLode;
	public bool utilCoppingtheTech;
	public bool utilFoundations;
	public bool utilFloodWater;
	public bool utilBarracks;
	public bool utilShift;
	public bool utilParity;
	public bool utilBagofBaubles;
	public bool utilLightningShard;
	public bool utilSpizzer;
	public bool utilCorrosionCloud;
	public bool utilUnicorn;
	public bool utilElvenArchers;
	public bool utilThief;
	public bool utilSpearman;
}
