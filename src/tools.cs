/*
 * Builds the card catalogue and the campaign opponent list when the component wakes, then runs the
 * card game's turn mechanics on the shared gamelogic instance held in Logic. CreateDecks deals
 * shuffled decks and four-card hands. PlayCardPlayer and PlayCardEnemy apply one card's costs and
 * effects to the shared resource and structure counters, clamp them, discard the card and pass
 * control to EndTurn. EndTurn checks for a win and then either grants a repeat action or, after a
 * player turn, refills and restocks the enemy and lets EnemyMove pick its next card. Everywhere, a
 * card is an int index into the name-sorted Cards list, and -1 marks an empty hand slot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Component holding the two catalogues and all card-resolution rules; every other piece of game
/// state it touches lives in Logic, so this class keeps no turn state of its own.
/// </summary>
public class tools : MonoBehaviour {

    /// <summary>
    /// Shared game state read and written by every method except Awake; it must be assigned before
    /// CreateDecks, the play methods, EndTurn or ApplyVolume run, since none of them checks it.
    /// </summary>
    public gamelogic Logic;
    /// <summary>
    /// Card catalogue, sorted by NewName at the end of Awake, so an int held in any deck, hand or
    /// discard list is a position in this sorted list, not the number in the card's Artwork path;
    /// adding or renaming a card can shift the ids of others.
    /// </summary>
    public List<cardClass> Cards;
    /// <summary>
    /// Opponent definitions; the loop in Awake derives most starting stats from each entry's
    /// position in this list, so reordering or inserting entries changes the stats of every entry
    /// after it.
    /// </summary>
    public List<campaignClass> Campaigns;
   
    /// <summary>
    /// Unity calls Awake once, before any Start, so both catalogues exist before other code asks
    /// for them. The play methods read only the cost fields and the util fields, so Description is
    /// display text and changing it changes no rule; Colour is not read by the play methods either.
    /// In this data Green cards cost only BrickCost, Blue only techCost and Red only RecruitCost,
    /// and costs left unset are skipped by the greater-than-zero checks.
    /// </summary>
    void Awake(){
        Cards=new List<cardClass>();
        // No cost field is set, so this card is free; both brick removals are floored at 0 only
        // after all effects, so a side with 5 credits ends at 0, not at -3.
        Cards.Add(new cardClass { NewName="Astroadhesion", OldName="Brick Shortage", Description="All players lose 8 credits", Colour="Green",Artwork="cards/00", utilRemoveBrickFromSelf=8,utilRemoveBrickFromEnemy=8});
        // Its utilPlayAgain flag makes EndTurn give the turn back instead of ending it; EnemyMove
        // never selects a play-again card, so the enemy only ever discards such cards, and only
        // from slot 0.
        Cards.Add(new cardClass { NewName="Flour Acceleration", OldName="Luck Charm", Description="+2 credits, +2 tech, Play again", Colour="Green",Artwork="cards/01", utilAddBrickToSelf=2,utilAddtechToSelf=2,utilPlayAgain=true});
        Cards.Add(new cardClass { NewName="Buffer Ionization", OldName="Friendly Village", Description="+1 shield, Play again", Frequency=2,BrickCost=1,Colour="Green",Artwork="cards/02", Priority=1f, utilAddshieldToSelf=1,utilPlayAgain=true});
        Cards.Add(new cardClass { NewName="Metal Reduction", OldName="Miners", Description="+1 Profit", Frequency=2,BrickCost=3,Colour="Green",Artwork="cards/03", utilAddProfitToSelf=1});
        // The Profit comparison runs after all flat effects of the card: with own Profit 2 against
        // enemy 3 the result is 4, and with 3 against 3 the result is 4 too, because a tie takes
        // the +1 branch.
        Cards.Add(new cardClass { NewName="Nitrogen Reduction", OldName="Mother Lode", Description="If Profit < enemy Profit, +2 Profit, else +1 Profit", Frequency=1,BrickCost=4,Colour="Green",Artwork="cards/04",utilMotherLode=true});
        Cards.Add(new cardClass { NewName="Mycoionization", OldName="Dwarven Miners", Description="+4 shield, +1 Profit", Frequency=1,BrickCost=7,Colour="Green",Artwork="cards/05", utilAddshieldToSelf=4,utilAddProfitToSelf=1});
        Cards.Add(new cardClass { NewName="Alpha Wave", OldName="Work Overtime", Description="+5 shield, You lose 6 tech", Frequency=2,BrickCost=2,Colour="Green",Artwork="cards/06", utilAddshieldToSelf=5,utilRemovetechFromSelf=6});
        // Profit is raised to the opponent's only when strictly lower; at equal or higher Profit
        // the card does nothing beyond its cost.
        Cards.Add(new cardClass { NewName="Isomer Dissociation", OldName="Copping the Tech", Description="If Profit<enemy Profit, Profit = enemy Profit", Frequency=1,BrickCost=5,Colour="Green",Artwork="cards/07",utilCoppingtheTech=true});
        Cards.Add(new cardClass { NewName="Carbon Buffer", OldName="Basic shield", Description="+3 shield",       Frequency=2,BrickCost=2,Colour="Green",Artwork="cards/08", utilAddshieldToSelf=3});
        Cards.Add(new cardClass { NewName="Chromatization", OldName="Sturdy shield", Description="+4 shield",     Frequency=1,BrickCost=3,Colour="Green",Artwork="cards/09", utilAddshieldToSelf=4});
        Cards.Add(new cardClass { NewName="Hydrocarbon Oxid", OldName="Innovations", Description="+1 to all players Profits, you gain +4 techs",    Frequency=1,BrickCost=2,Colour="Green",Artwork="cards/10", utilAddtechToSelf=4,utilAddProfitToSelf=1,utilAddProfitToEnemy=1});
        // The +6 branch needs shield to be exactly 0 when the conditional section runs; any
        // positive shield takes the +3 branch.
        Cards.Add(new cardClass { NewName="Polar Bombardment", OldName="Foundations", Description="If shield = 0, +6 shield, else +3 shield",       Frequency=2,BrickCost=3,Colour="Green",Artwork="cards/11",utilFoundations=true});
        // Shield removal subtracts from the shield counters directly rather than through Damage,
        // so a shortfall never spills into the colony; a shield of 2 simply ends at 0 after the
        // clamp.
        Cards.Add(new cardClass { NewName="Omega Wave", OldName="Tremors", Description="All shields take 5 damage, Play again",   Frequency=1,BrickCost=7,Colour="Green",Artwork="cards/12", utilRemoveshieldFromSelf=5,utilRemoveshieldFromEnemy=5,utilPlayAgain=true});
        Cards.Add(new cardClass { NewName="Stabile Polonium", OldName="Secret Room", Description="+1 Lab, Play again",            Frequency=1,BrickCost=8,Colour="Green",Artwork="cards/13", utilAddLabToSelf=1,utilPlayAgain=true});
        Cards.Add(new cardClass { NewName="Proton Mutation", OldName="Earthquake", Description="-1 to all players Profits",       Frequency=1,BrickCost=1,Colour="Green",Artwork="cards/14", utilRemoveProfitFromSelf=1,utilRemoveProfitFromEnemy=1});
        Cards.Add(new cardClass { NewName="Skeletal Adhesion", OldName="Big shield", Description="+6 shield",  Frequency=2,BrickCost=5,Colour="Green",Artwork="cards/15",utilAddshieldToSelf=6});
        Cards.Add(new cardClass { NewName="Stable Nucleus", OldName="Collapse!", Description="-1 enemy Profit",             Frequency=1,BrickCost=4,Colour="Green",Artwork="cards/16", utilRemoveProfitFromEnemy=1});
        Cards.Add(new cardClass { NewName="Vibrosplint", OldName="New Equipment", Description="+2 Profit",              Frequency=1,BrickCost=6,Colour="Green",Artwork="cards/17", utilAddProfitToSelf=2});
        // No cost is set, so this card is free; the Profit loss is floored at 0 by the clamp at
        // the end of play.
        Cards.Add(new cardClass { NewName="Computer Retractor", OldName="Strip Mine", Description="-1 Profit, +10 shield. You gain 5 techs",  Frequency=1,Colour="Green",Artwork="cards/18", utilRemoveProfitFromSelf=1,utilAddshieldToSelf=10,utilAddtechToSelf=5});
        Cards.Add(new cardClass { NewName="Spatial Sanitizer", OldName="Reinforced shield", Description="+8 shield",   Frequency=2,BrickCost=8,Colour="Green",Artwork="cards/19",utilAddshieldToSelf=8});
        Cards.Add(new cardClass { NewName="V-12a Eliminator", OldName="Porticulus", Description="+6 shield, +1 army",             Frequency=1,BrickCost=9,Colour="Green",Artwork="cards/20",utilAddshieldToSelf=6,utilAddarmyToSelf=1});
        Cards.Add(new cardClass { NewName="Antivise", OldName="Crystal credits", Description="+7 shield, gain 7 techs",    Frequency=1,BrickCost=9,Colour="Green",Artwork="cards/21",utilAddshieldToSelf=7,utilAddtechToSelf=7});
        Cards.Add(new cardClass { NewName="Atomic Saw", OldName="Harmonic Ore", Description="+6 shield, +3 colony",              Frequency=1,BrickCost=11,Colour="Green",Artwork="cards/22",utilAddshieldToSelf=6,utilAddcolonyToSelf=3});
        Cards.Add(new cardClass { NewName="Bionic Sander", OldName="Mondo shield", Description="+12 shield",       Frequency=1,BrickCost=13,Colour="Green",Artwork="cards/23",utilAddshieldToSelf=12});
        Cards.Add(new cardClass { NewName="Catalytic Drill", OldName="Focused Designs", Description="+8 shield, +5 colony",           Frequency=1,BrickCost=15,Colour="Green",Artwork="cards/24",utilAddshieldToSelf=8,utilAddcolonyToSelf=5});
        Cards.Add(new cardClass { NewName="Chemostabilization", OldName="Great shield", Description="+15 shield",       Frequency=1,BrickCost=16,Colour="Green",Artwork="cards/25",utilAddshieldToSelf=15});
        // utilDamageToEnemy is resolved through Damage, so the opponent's shield absorbs the 10
        // first and only the remainder reaches the colony.
        Cards.Add(new cardClass { NewName="Circuit Mallet", OldName="Brick Launcher", Description="+6 shield, 10 damage to enemy",              Frequency=1,BrickCost=18,Colour="Green",Artwork="cards/26",utilAddshieldToSelf=6,utilDamageToEnemy=10});
        Cards.Add(new cardClass { NewName="Dyno Hammer", OldName="Dragon's Heart", Description="+20 shield, +8 colony",             Frequency=1,BrickCost=24,Colour="Green",Artwork="cards/27",utilAddshieldToSelf=20,utilAddcolonyToSelf=8});
        Cards.Add(new cardClass { NewName="Dynovise", OldName="Forced Lab", Description="+9 shield, lose 5 recruits",         Frequency=1,BrickCost=7,Colour="Green",Artwork="cards/28",utilAddshieldToSelf=9,utilRemoveRecruitsFromSelf=5});
        Cards.Add(new cardClass { NewName="Electroionic Saw", OldName="Brick Garden", Description="+1 shield, +1 colony, +2 recruits",      Frequency=1,BrickCost=1,Colour="Green",Artwork="cards/29",utilAddshieldToSelf=1,utilAddcolonyToSelf=1,utilAddRecruitsToSelf=2});
        // Shields are compared after the flat effects; only the side with the strictly lower
        // shield loses 2 colony and 1 army. Player shield 3 against enemy 5 costs the player 2
        // colony and 1 army, and equal shields change nothing.
        Cards.Add(new cardClass { NewName="Gravispanner", OldName="Flood Water", Description="Players w/ lowest shield -1 army & 2 dmg to colony",          Frequency=1,BrickCost=6,Colour="Green",Artwork="cards/30",utilFloodWater=true});
        // The flat +6 recruits and +6 shield are applied before the army comparison, and army
        // rises by 1 only when strictly behind the opponent.
        Cards.Add(new cardClass { NewName="Macrosaw", OldName="Barracks", Description="+6 recruits, +6 shield, if army < enemy army, +1 army",            Frequency=1,BrickCost=10,Colour="Green",Artwork="cards/31",utilAddRecruitsToSelf=6,utilAddshieldToSelf=6,utilBarracks=true});
        Cards.Add(new cardClass { NewName="Metallic Chisel", OldName="Battlements", Description="+7 shield, 6 damage to enemy",             Frequency=1,BrickCost=14,Colour="Green",Artwork="cards/32",utilAddshieldToSelf=7,utilDamageToEnemy=6});
        // The swap happens after every flat shield change of the card, and the clamp afterwards
        // caps each side at its own maximum, so a large swapped shield can be cut down to the
        // receiver's wallsMax or enemywallsMax.
        Cards.Add(new cardClass { NewName="Nanocrowbar", OldName="Shift", Description="Switch your shield with enemy shield",           Frequency=1,BrickCost=17,Colour="Green",Artwork="cards/33",utilShift=true});
        Cards.Add(new cardClass { NewName="Resonating Level", OldName="Quartz", Description="+1 colony, play again",           Frequency=2,techCost=1,Colour="Blue",Artwork="cards/34", Priority=1f, utilAddcolonyToSelf=1,utilPlayAgain=true});
        Cards.Add(new cardClass { NewName="Transspanner", OldName="Smoky Quartz", Description="1 damage to enemy colony, play again",   Frequency=1,techCost=2,Colour="Blue",Artwork="cards/35", Priority=1f, utilDamagecolonyToEnemy=1,utilPlayAgain=true});
        Cards.Add(new cardClass { NewName="Oracle Saber", OldName="Amethyst", Description="+3 colony",          Frequency=2,techCost=2,Colour="Blue",Artwork="cards/36",utilAddcolonyToSelf=3});
        Cards.Add(new cardClass { NewName="Cabala Aspect", OldName="Spell Weavers", Description="+1 Lab",          Frequency=2,techCost=3,Colour="Blue",Artwork="cards/37", utilAddLabToSelf=1});
        Cards.Add(new cardClass { NewName="Astral Cable", OldName="Lodestone", Description="+3 colony",          Frequency=1,techCost=5,Colour="Blue",Artwork="cards/38",utilAddcolonyToSelf=3});
        Cards.Add(new cardClass { NewName="Babylon CPU", OldName="Solar Flare", Description="+2 colony, 2 damage to enemy colony",            Frequency=1,techCost=4,Colour="Blue",Artwork="cards/39",utilAddcolonyToSelf=2,utilDamagecolonyToEnemy=2});
        Cards.Add(new cardClass { NewName="Jericho Impeller", OldName="Crystal Matrix", Description="+1 Lab, +3 colony, +1 enemy colony",        Frequency=1,techCost=6,Colour="Blue",Artwork="cards/40",utilAddLabToSelf=1,utilAddcolonyToSelf=3,utilAddcolonyToEnemy=1});
        Cards.Add(new cardClass { NewName="Virtue Abstraction", OldName="techstone Flaw", Description="3 damage to enemy colony",      Frequency=2,techCost=2,Colour="Blue",Artwork="cards/41",utilDamagecolonyToEnemy=3});
        Cards.Add(new cardClass { NewName="Penance Dome", OldName="Ruby", Description="+5 colony",          Frequency=2,techCost=3,Colour="Blue",Artwork="cards/42",utilAddcolonyToSelf=5});
        Cards.Add(new cardClass { NewName="Sheol shield", OldName="tech Spear", Description="5 damage to enemy colony",       Frequency=1,techCost=4,Colour="Blue",Artwork="cards/43",utilDamagecolonyToEnemy=5});
        Cards.Add(new cardClass { NewName="Cryoskin", OldName="Power Burn", Description="5 damage to your colony, +2 Lab",          Frequency=1,techCost=3,Colour="Blue",Artwork="cards/44",utilAddLabToSelf=2,utilDamagecolonyToSelf=5});
        Cards.Add(new cardClass { NewName="Antigensizer", OldName="Harmonic Vibe", Description="+1 Lab, +3 colony, +3 shield",       Frequency=1,techCost=7,Colour="Blue",Artwork="cards/45",utilAddLabToSelf=1,utilAddcolonyToSelf=3,utilAddshieldToSelf=3});
        // Both Lab values end equal to the higher one; for example, 2 and 5 become 5 and 5.
        Cards.Add(new cardClass { NewName="Myoconnector", OldName="Parity", Description="All player's Lab equals, the highest player's Lab",          Frequency=1,techCost=7,Colour="Blue",Artwork="cards/46",utilParity=true});
        Cards.Add(new cardClass { NewName="Antigensorg", OldName="Emerald", Description="+8 colony",          Frequency=2,techCost=6,Colour="Blue",Artwork="cards/47",utilAddcolonyToSelf=8});
        Cards.Add(new cardClass { NewName="Neural Display", OldName="Pearl of Wisdom", Description="+5 colony, +1 Lab",          Frequency=1,techCost=9,Colour="Blue",Artwork="cards/48",utilAddcolonyToSelf=5,utilAddLabToSelf=1});
        Cards.Add(new cardClass { NewName="Infecting Hormones", OldName="Shatterer", Description="-1 Lab. 9 damage to enemy colony",          Frequency=1,techCost=8,Colour="Blue",Artwork="cards/49",utilRemoveLabFromSelf=1,utilDamagecolonyToEnemy=9});
        Cards.Add(new cardClass { NewName="Obliterator", OldName="Crumblestone", Description="+5 colony, enemy loses 6 credits",        Frequency=1,techCost=7,Colour="Blue",Artwork="cards/50",utilAddcolonyToSelf=5,utilRemoveBrickFromEnemy=6});
        Cards.Add(new cardClass { NewName="Electro Saturation", OldName="Sapphire", Description="+11 colony",           Frequency=2,techCost=10,Colour="Blue",Artwork="cards/51",utilAddcolonyToSelf=11});
        Cards.Add(new cardClass { NewName="Acid Ionization", OldName="Discord", Description="7 damage to all colonies, all player's Lab -1",          Frequency=1,techCost=5,Colour="Blue",Artwork="cards/52",utilDamagecolonyToSelf=7,utilDamagecolonyToEnemy=7,utilRemoveLabFromSelf=1,utilRemoveLabFromEnemy=1});
        Cards.Add(new cardClass { NewName="Heliostablization", OldName="Fire Ruby", Description="+6 colony, 4 damage to enemy colony",        Frequency=1,techCost=13,Colour="Blue",Artwork="cards/53",utilAddcolonyToSelf=6,utilDamagecolonyToEnemy=4});
        Cards.Add(new cardClass { NewName="Albedo Resonance", OldName="Profit's Help", Description="+7 colony, lose 10 credits",       Frequency=1,techCost=4,Colour="Blue",Artwork="cards/54",utilAddcolonyToSelf=7,utilRemoveBrickFromSelf=10});
        Cards.Add(new cardClass { NewName="Bioniprobe", OldName="Crystal Shield", Description="+8 colony, +3 shield",           Frequency=1,techCost=12,Colour="Blue",Artwork="cards/55",utilAddcolonyToSelf=8,utilAddshieldToSelf=3});
        Cards.Add(new cardClass { NewName="Opticometer", OldName="Empathy tech", Description="+8 colony, +1 army",           Frequency=1,techCost=14,Colour="Blue",Artwork="cards/56",utilAddcolonyToSelf=8,utilAddarmyToSelf=1});
        Cards.Add(new cardClass { NewName="Skin Sterilizer", OldName="Diamond", Description="+15 colony",           Frequency=1,techCost=16,Colour="Blue",Artwork="cards/57",utilAddcolonyToSelf=15});
        Cards.Add(new cardClass { NewName="Virtual Myoscope", OldName="Sanctuary", Description="+10 colony, +5 shield, gain 5 recruits",           Frequency=1,techCost=15,Colour="Blue",Artwork="cards/58",utilAddcolonyToSelf=10,utilAddshieldToSelf=5,utilAddRecruitsToSelf=5});
        Cards.Add(new cardClass { NewName="Flux Arteriometer", OldName="Lava Jewel", Description="+12 colony, 6 damage to enemy",          Frequency=1,techCost=17,Colour="Blue",Artwork="cards/59",utilAddcolonyToSelf=12,utilDamageToEnemy=6});
        Cards.Add(new cardClass { NewName="Terrasplint", OldName="Dragon's Eye", Description="+20 colony",           Frequency=1,techCost=21,Colour="Blue",Artwork="cards/60",utilAddcolonyToSelf=20});
        Cards.Add(new cardClass { NewName="Adipose Secutator", OldName="Crystallize", Description="+11 colony, -6 shield",           Frequency=1,techCost=8,Colour="Blue",Artwork="cards/61",utilAddcolonyToSelf=11, utilRemoveshieldFromSelf=6});
        // Colony rises by 2 only when strictly lower than the opponent's; a tie or a lead gives
        // +1.
        Cards.Add(new cardClass { NewName="Schizoosmosis", OldName="Bag of Baubles", Description="If colony < enemy colony, +2 colony, else +1 colony",           Frequency=1,techCost=2,Colour="Blue",Artwork="cards/62",utilBagofBaubles=true});
        Cards.Add(new cardClass { NewName="Neurogear", OldName="Rainbow", Description="+1 colony to all players. You gain 3 techs",           Frequency=1,Colour="Blue",Artwork="cards/63", utilAddcolonyToSelf=1,utilAddcolonyToEnemy=1,utilAddtechToSelf=3});
        Cards.Add(new cardClass { NewName="Thoughtorg", OldName="Apprentice", Description="+4 colony, you lose 3 recruits, 2 damage to enemy colony",           Frequency=1,techCost=5,Colour="Blue",Artwork="cards/64", utilAddcolonyToSelf=4,utilRemoveRecruitsFromSelf=3,utilDamagecolonyToEnemy=2});
        // Compares the caster's colony with the opponent's shield: when the colony is greater, 8
        // goes straight to the opponent's colony through Damagecolony; otherwise 8 goes through
        // Damage, shield first.
        Cards.Add(new cardClass { NewName="Virusazer", OldName="Lightning Shard", Description="If colony > enemy shld, 8 dmg to enemy clny, else 8 dmg",           Frequency=1,techCost=11,Colour="Blue",Artwork="cards/65", utilLightningShard=true});
        Cards.Add(new cardClass { NewName="Regex Epithelium", OldName="Phase Jewel", Description="+13 colony, +6 recruits, +6 credits",           Frequency=1,techCost=18,Colour="Blue",Artwork="cards/66", utilAddcolonyToSelf=13,utilAddRecruitsToSelf=6,utilAddBrickToSelf=6});
        Cards.Add(new cardClass { NewName="Aural Robovirus", OldName="Mad Cow Disease", Description="All players lose 6 recruits",        Frequency=1,Colour="Red",Artwork="cards/67",utilRemoveRecruitsFromSelf=6,utilRemoveRecruitsFromEnemy=6});
        Cards.Add(new cardClass { NewName="Entropy Ociation", OldName="Faerie", Description="2 damage, Play again",          Frequency=2,RecruitCost=1,Colour="Red",Artwork="cards/68",Priority=1f,utilDamageToEnemy=2,utilPlayAgain=true});
        Cards.Add(new cardClass { NewName="Hyrdobomb", OldName="Moody Goblins", Description="4 damage, you lose 3 techs",            Frequency=2,RecruitCost=1,Colour="Red",Artwork="cards/69",utilDamageToEnemy=4,utilRemovetechFromSelf=3});
        Cards.Add(new cardClass { NewName="X-ray Oscillation", OldName="Minotaur", Description="+1 army",          Frequency=1,RecruitCost=3,Colour="Red",Artwork="cards/70",utilAddarmyToSelf=1});
        Cards.Add(new cardClass { NewName="Plasmodestablize", OldName="Goblin Mob", Description="6 damage, you take 3 damage",            Frequency=2,RecruitCost=3,Colour="Red",Artwork="cards/71",utilDamageToEnemy=6,utilDamageToSelf=3});
        Cards.Add(new cardClass { NewName="Geoabsorbtion", OldName="Goblin Archers", Description="3 damage to enemy colony, you take 1 damage",           Frequency=1,RecruitCost=4,Colour="Red",Artwork="cards/72",utilDamagecolonyToEnemy=3,utilDamageToSelf=1});
        Cards.Add(new cardClass { NewName="Lens Transmutation", OldName="Shadow Faerie", Description="2 damage to enemy colony, play again",        Frequency=1,RecruitCost=6,Colour="Red",Artwork="cards/73",Priority=.5f,utilDamagecolonyToEnemy=2,utilPlayAgain=true});
        Cards.Add(new cardClass { NewName="Alkali Fusion", OldName="Orc", Description="5 damage",            Frequency=2,RecruitCost=3,Colour="Red",Artwork="cards/74",utilDamageToEnemy=5});
        Cards.Add(new cardClass { NewName="Kami J-5", OldName="Dwarves", Description="4 damage, +3 shield",           Frequency=2,RecruitCost=5,Colour="Red",Artwork="cards/75",utilDamageToEnemy=4,utilAddshieldToSelf=3});
        Cards.Add(new cardClass { NewName="Typhoon Sphinx", OldName="Little Snakes", Description="4 damage to enemy colony",            Frequency=1,RecruitCost=6,Colour="Red",Artwork="cards/76",utilDamagecolonyToEnemy=4});
        Cards.Add(new cardClass { NewName="Raider L-3", OldName="Troll Trainer", Description="+2 army",           Frequency=2,RecruitCost=7,Colour="Red",Artwork="cards/77",utilAddarmyToSelf=2});
        Cards.Add(new cardClass { NewName="Force Beamer", OldName="colony Gremlin", Description="2 damage, +4 shield, +2 colony",          Frequency=1,RecruitCost=8,Colour="Red",Artwork="cards/78",utilDamageToEnemy=2,utilAddshieldToSelf=4,utilAddcolonyToSelf=2});
        Cards.Add(new cardClass { NewName="Hunter Cannon", OldName="Full Moon", Description="+1 to all player's army, you gain 3 recruits",            Frequency=1,Colour="Red",Artwork="cards/79",utilAddarmyToSelf=1,utilAddarmyToEnemy=1,utilAddRecruitsToSelf=3});
        Cards.Add(new cardClass { NewName="Argus Zeta", OldName="Slasher", Description="6 damage",              Frequency=1,RecruitCost=5,Colour="Red",Artwork="cards/80",utilDamageToEnemy=6});
        Cards.Add(new cardClass { NewName="Aura Gear", OldName="Ogre", Description="7 damage",              Frequency=2,RecruitCost=6,Colour="Red",Artwork="cards/81",utilDamageToEnemy=7});
        Cards.Add(new cardClass { NewName="Devestator H-80", OldName="Rabid Sheep", Description="6 damage, enemy loses 3 recruits",           Frequency=1,RecruitCost=6,Colour="Red",Artwork="cards/82",utilDamageToEnemy=6, utilRemoveRecruitsFromEnemy=3});
        Cards.Add(new cardClass { NewName="Chronal Buffer", OldName="Imp", Description="6 damage. All players lose 5 credits, techs, and recruits",            Frequency=1,RecruitCost=5,Colour="Red",Artwork="cards/83",utilDamageToEnemy=6,utilRemoveBrickFromSelf=5,utilRemovetechFromSelf=5,utilRemoveRecruitsFromSelf=5,utilRemoveBrickFromEnemy=5,utilRemovetechFromEnemy=5,utilRemoveRecruitsFromEnemy=5});
        // Only an opponent shield of exactly 0 gives 10 damage; any shield gives 6, and that
        // damage still hits the shield first through Damage.
        Cards.Add(new cardClass { NewName="Rna Exooxidation", OldName="Spizzer", Description="If enemy shield = 0, 10 damage, else 6 damage",          Frequency=1,RecruitCost=8,Colour="Red",Artwork="cards/84",utilSpizzer=true});
        Cards.Add(new cardClass { NewName="Psychomutation", OldName="Werewolf", Description="9 damage",              Frequency=1,RecruitCost=9,Colour="Red",Artwork="cards/85",utilDamageToEnemy=9});
        // Here a positive opponent shield gives the larger 10, and a bare shield gives 7, both
        // through Damage.
        Cards.Add(new cardClass { NewName="Gigairradiation", OldName="Corrosion Cloud", Description="If enemy shield>0, 10 damage, else, 7 damage",   Frequency=1,RecruitCost=11,Colour="Red",Artwork="cards/86",   utilCorrosionCloud=true});
        // The caster's Lab must be strictly greater than the opponent's for 12 damage; a tie gives
        // 8.
        Cards.Add(new cardClass { NewName="Mycooscillation", OldName="Unicorn", Description="If Lab>enemy Lab, 12 damage, else 8 damage",            Frequency=1,RecruitCost=9,Colour="Red",Artwork="cards/87",   utilUnicorn=true});
        // When the caster's shield is strictly greater, the 6 damage bypasses the opponent's
        // shield via Damagecolony; otherwise it goes through Damage.
        Cards.Add(new cardClass { NewName="Model U-72", OldName="Elven Archers", Description="If shield>enemy shield, 6 damage to enemy colony, else 6 damage",         Frequency=1,RecruitCost=10,   Colour="Red",    Artwork="cards/88",    utilElvenArchers=true});
        Cards.Add(new cardClass { NewName="Spectre X", OldName="Succubus", Description="5 damage to enemy colony, enemy loses 8 recruits",    Frequency=1,RecruitCost=14,Colour="Red",Artwork="cards/89",   utilDamagecolonyToEnemy=5,utilRemoveRecruitsFromEnemy=8});
        Cards.Add(new cardClass { NewName="Trooper Vulcan", OldName="Rock Stompers", Description="8 damage, -1 enemy Profit",Frequency=1,RecruitCost=11,Colour="Red",Artwork="cards/90",   utilDamageToEnemy=8,utilRemoveProfitFromEnemy=1});
        // The steal takes at most 10 tech and 5 credits, limited by what the victim holds, and the
        // thief gains half of each, rounded down; see the utilThief branches below for the
        // arithmetic.
        Cards.Add(new cardClass { NewName="Armored Sentinel", OldName="Thief", Description="enemy loses 10 techs, 5 credits, you gain 1/2 amt",          Frequency=1,RecruitCost=12,Colour="Red",Artwork="cards/91", utilThief=true});
        Cards.Add(new cardClass { NewName="Core Breaker", OldName="Stone Giant", Description="10 damage, +4 shield",      Frequency=1,RecruitCost=15,Colour="Red",Artwork="cards/92",   utilDamageToEnemy=10,utilAddshieldToSelf=4});
        Cards.Add(new cardClass { NewName="Heliodissociation", OldName="Vampire", Description="10 damage, enemy loses 5 recruits, -1 enemy army",   Frequency=1,RecruitCost=17,Colour="Red",Artwork="cards/93",   utilDamageToEnemy=10,utilRemoveRecruitsFromEnemy=5,utilRemovearmyFromEnemy=1});
        Cards.Add(new cardClass { NewName="Megaionization", OldName="Dragon", Description="20 damage, enemy loses 10 techs, -1 enemy army",   Frequency=1,RecruitCost=25,Colour="Red",Artwork="cards/94",   utilDamageToEnemy=20,utilRemovetechFromEnemy=10,utilRemovearmyFromEnemy=1});
        // A strictly greater shield than the opponent's gives 3 damage, otherwise 2, both through
        // Damage.
        Cards.Add(new cardClass { NewName="Moleculofusion", OldName="Spearman", Description="If shield>enemy shld do 3 dmg else, do 2 dmg",          Frequency=1,RecruitCost=2,Colour="Red",Artwork="cards/95", utilSpearman=true});
        Cards.Add(new cardClass { NewName="Radonization", OldName="Gnome", Description="3 damage, +1 tech",           Frequency=1,RecruitCost=2,Colour="Red",Artwork="cards/96",  utilDamageToEnemy=3,utilAddtechToSelf=1});
        Cards.Add(new cardClass { NewName="Boron Oscillation", OldName="Berserker", Description="8 damage, 3 damage to your colony",            Frequency=1,RecruitCost=4,Colour="Red",Artwork="cards/97",  utilDamageToEnemy=8,utilDamagecolonyToSelf=3});
        Cards.Add(new cardClass { NewName="Barium Fusion", OldName="Warlord", Description="13 damage, you lose 3 techs",         RecruitCost=13,Colour="Red",Artwork="cards/98",  utilDamageToEnemy=13,utilRemovetechFromSelf=3});
        Cards.Add(new cardClass { NewName="Kinetic Distortion", OldName="Pegasus Lancer", Description="12 damage to enemy colony",        RecruitCost=18,Colour="Red",Artwork="cards/99",  utilDamagecolonyToEnemy=12});
        Cards.Add(new cardClass { NewName="Catalyzer Device", OldName="-", Description="8 damage",Frequency=1,RecruitCost=8,Colour="Red",Artwork="cards/100",utilDamageToEnemy=8});
        Cards.Add(new cardClass { NewName="Super Stealth", OldName="-", Description="4 damage",Frequency=1,RecruitCost=4,Colour="Red",Artwork="cards/101",utilDamageToEnemy=4});
        // List.Sort with string.CompareTo orders by the current culture's string comparison; from
        // here on every card id in the game is a position in this order, so nothing should cache
        // ids taken before this line.
        Cards.Sort(delegate(cardClass p1, cardClass p2){ return p1.NewName.CompareTo(p2.NewName); });
        
        // Each initializer below sets only names, artwork, starting colony 10 and maximum colony
        // 20; the loop after the list adds everything else.
        Campaigns=new List<campaignClass>();
        Campaigns.Add(new campaignClass { nameLeader = "Gerald Baldwin", nameColony = "Solidarity",Artwork="campaigns/00",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Demetrius Luis Pratt", nameColony = "Velazquez Interstallar Integration",Artwork="campaigns/01",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Bertie Merrill", nameColony = "Data Horizons",Artwork="campaigns/02",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Sol Jacobs", nameColony = "Sun-Sun MegaCorp",Artwork="campaigns/03",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Evelyn Carlson", nameColony = "Carlson Corporation",Artwork="campaigns/04",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Jay Wiley", nameColony = "Newtech Syndicate",Artwork="campaigns/05",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Virginia Lancaster", nameColony = "Gogunov-Jackson Yards",Artwork="campaigns/06",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Chang Curry", nameColony = "Ding-Narita Syndicate",Artwork="campaigns/07",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Namzehariel", nameColony = "Microtech Agriculture",Artwork="campaigns/08",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Lydia Garza", nameColony = "Kikuchi-Stolypin Society",Artwork="campaigns/09",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Lucinda Wagner", nameColony = "Panstellar-Krupp Alliance",Artwork="campaigns/10",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Li Hayden", nameColony = "Takahashi-Davies Systems",Artwork="campaigns/11",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Aton", nameColony = "Free Regency",Artwork="campaigns/12",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Serareunhas", nameColony = "Newbreak Works",Artwork="campaigns/13",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Tricia Jane Burt", nameColony = "Daytech Lines",Artwork="campaigns/14",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Dexter Ernest Mcleod", nameColony = "Omni Sun Systems",Artwork="campaigns/15",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Damion Mcmahon", nameColony = "Liang-Litvak Union",Artwork="campaigns/16",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Mae Casey", nameColony = "Sunbeam Enterprises",Artwork="campaigns/17",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Ulysses Colon", nameColony = "MegaCo Holograph",Artwork="campaigns/18",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Magdalena Harris", nameColony = "Terrabeam-Day Prime Ltd",Artwork="campaigns/19",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Miquel Alvin", nameColony = "Turov Construction",Artwork="campaigns/20",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Nichole Ware", nameColony = "Ultrabeam Works",Artwork="campaigns/21",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Alton Sanders", nameColony = "Electorate of Spheres",Artwork="campaigns/22",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Tammy Fischer", nameColony = "Provisional Republic of Planets",Artwork="campaigns/23",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Len Floyd", nameColony = "Electrotronics",Artwork="campaigns/24",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Joann Wolfe", nameColony = "Collective of Worlds",Artwork="campaigns/25",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Korey Hall", nameColony = "Church Technics",Artwork="campaigns/26",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Eruatm", nameColony = "Nation of Ancients",Artwork="campaigns/27",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Bana Shiravadakar", nameColony = "Apex Machines",Artwork="campaigns/28",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Alyson Carson", nameColony = "Rivera Technology Packaging",Artwork="campaigns/29",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Darrin Scott", nameColony = "Odom Matics",Artwork="campaigns/30",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Alisha Mcdaniel", nameColony = "Burt Augmented Applied Strategic ",Artwork="campaigns/31",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Marcos Atkinson", nameColony = "Accepted Federation",Artwork="campaigns/32",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Loraine Ora Fields", nameColony = "British Genetic Industrial",Artwork="campaigns/33",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Duncan Moses", nameColony = "Alternative Dynadigital",Artwork="campaigns/34",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Vickie Shaw", nameColony = "Oligarcy of Stars",Artwork="campaigns/35",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Otireziel", nameColony = "Suns' Republic",Artwork="campaigns/36",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Sixship", nameColony = "Collective Technocracy of Planets",Artwork="campaigns/37",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Utzaer", nameColony = "Royal Monarchy",Artwork="campaigns/38",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Anasad-4", nameColony = "Constellations' State",Artwork="campaigns/39",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Azhaar al-Parsa", nameColony = "Empire of Stars",Artwork="campaigns/40",startingcolony=10,maximumcolony=20 });
        Campaigns.Add(new campaignClass { nameLeader = "Obetsesai", nameColony = "Syndicate of Stars",Artwork="campaigns/41",startingcolony=10,maximumcolony=20 });
        // This last entry has index 42, so it gets the largest values from the loop:
        // maximumshields 47, maximumcolony 62 and startingcolony 31.
        Campaigns.Add(new campaignClass { nameLeader = "The Answer", nameColony = "Life, Universe, and Everything",Artwork="campaigns/42",startingcolony=10,maximumcolony=20 });

        // Each campaign's stats grow with its index: i/5 adds 1 to each starting resource every
        // five entries, i/10 adds 1 to each production value every ten entries, and the modulus
        // terms add a small wobble. Every stat line except maximumshields uses +=, so it adds to
        // whatever the campaignClass field already held.
        for( int i=0; i<Campaigns.Count; i++){
            // i%3 rotates which modulus (3, 4 or 5) feeds brick, tech and recruits, and which
            // offset (0, -1 or -2) goes to Profit, Lab and Army. Each campaign therefore favours a
            // different resource than its neighbours.
            switch (i%3){
                case 0:
                // For i=42 this case adds 2+8+0-2=8 brick, 10 tech, 10 recruits, 5 Profit, 4 Lab
                // and 3 Army; for i=0 it adds 0 of each resource, +1 Profit, 0 Lab and -1 Army.
                Campaigns[i].startingBrick+=2+i/5+i%3-2;
                Campaigns[i].startingtech+=2+i/5+i%4-2;
                Campaigns[i].startingRecruit+=2+i/5+i%5-2;
                Campaigns[i].startingProfit+=1+i/10+i%2;
                Campaigns[i].startingLab+=1+i/10+i%2-1;
                Campaigns[i].startingArmy+=1+i/10+i%2-2;
                // Assigned rather than added, so the shield maximum runs from 5 for the first
                // campaign to 47 for the last.
                Campaigns[i].maximumshields=i+5;
                // The +3 and -3 cancel, so this adds (i+5)/2 + i%5 with integer division: i=0 adds
                // 2, i=7 adds 6+2=8 and i=42 adds 23+2=25.
                Campaigns[i].startingshield+=3+(i+5)/2+i%5-3;
                // Because the initializers set colony 10 and maximum 20, these two lines give
                // every campaign a starting colony of 10+i/2 and a maximum of 20+i. Starting
                // colony therefore always stays below the maximum.
                Campaigns[i].maximumcolony+=i;
                Campaigns[i].startingcolony+=i/2;
                break;
                case 1:
                // Worked example for i=7: brick gets 2+1+2-2=3, tech 2+1+1-2=2, recruits
                // 2+1+3-2=4, Profit +1, Lab +0, Army +2, maximumshields 12, shield +8, maximum
                // colony 27 and starting colony 13.
                Campaigns[i].startingBrick+=2+i/5+i%5-2;
                Campaigns[i].startingtech+=2+i/5+i%3-2;
                Campaigns[i].startingRecruit+=2+i/5+i%4-2;
                Campaigns[i].startingProfit+=1+i/10+i%2-1;
                Campaigns[i].startingLab+=1+i/10+i%2-2;
                Campaigns[i].startingArmy+=1+i/10+i%2;
                Campaigns[i].maximumshields=i+5;
                Campaigns[i].startingshield+=3+(i+5)/2+i%5-3;
                Campaigns[i].maximumcolony+=i;
                Campaigns[i].startingcolony+=i/2;
                break;
                default:
                // Worked example for i=2: brick, tech and recruits each get +2, Profit gets -1,
                // Lab +1 and Army 0, maximumshields becomes 7, shield gets +5, maximum colony 22
                // and starting colony 11.
                Campaigns[i].startingBrick+=2+i/5+i%4-2;
                Campaigns[i].startingtech+=2+i/5+i%5-2;
                Campaigns[i].startingRecruit+=2+i/5+i%3-2;
                Campaigns[i].startingProfit+=1+i/10+i%2-2;
                Campaigns[i].startingLab+=1+i/10+i%2;
                Campaigns[i].startingArmy+=1+i/10+i%2-1;
                Campaigns[i].maximumshields=i+5;
                Campaigns[i].startingshield+=3+(i+5)/2+i%5-3;
                Campaigns[i].maximumcolony+=i;
                Campaigns[i].startingcolony+=i/2;
                break;
            }
            // Production values are halved and raised by 1 using C# integer division, which
            // truncates toward zero. So 5 becomes 3, 1 and 0 both become 1, -1 becomes 1, and -2
            // or -3 become 0.
            Campaigns[i].startingProfit=Campaigns[i].startingProfit/2+1;
            Campaigns[i].startingLab=Campaigns[i].startingLab/2+1;
            Campaigns[i].startingArmy=Campaigns[i].startingArmy/2+1;
            // The floor catches the results of 0 or below, which occur when the value before
            // halving was -2 or less. Every campaign therefore starts with at least 1 Profit, Lab
            // and Army.
            if (Campaigns[i].startingProfit<1){Campaigns[i].startingProfit=1;}
            if (Campaigns[i].startingLab<1){Campaigns[i].startingLab=1;}
            if (Campaigns[i].startingArmy<1){Campaigns[i].startingArmy=1;}
        }
    }//end Awake
    
    /// <summary>
    /// Rebuilds both sides from scratch for a new game. Each deck holds every catalogue entry
    /// exactly once, so with the 102 cards above each deck starts at 102 and drops to 98 after
    /// dealing. The hands are filled with Add, so they must be lists that this method may clear.
    /// </summary>
    public void CreateDecks(){
        //create decks
        Logic.deckPlayer.Clear();
        // The deck starts as the ordered ids 0 to Cards.Count-1 before being shuffled.
        List<int> unshuffledPlayer=new List<int>();
        for(int i=0; i<Cards.Count; i++){
            unshuffledPlayer.Add(i);
        }
        // Draws a random remaining index without replacement until none are left, which gives a
        // uniform random order; the int overload of Random.Range excludes its upper bound, so k
        // always lies in 0..n-1.
        int n = unshuffledPlayer.Count;
        while (n > 0) {
            int k = UnityEngine.Random.Range(0, n);
            Logic.deckPlayer.Add(unshuffledPlayer[k]);
            unshuffledPlayer.RemoveAt(k);
            n--;
        }
        // The enemy deck is shuffled independently, so the two sides share no order.
        Logic.deckEnemy.Clear();
        List<int> unshuffledEnemy=new List<int>();
        for(int i=0; i<Cards.Count; i++){
            unshuffledEnemy.Add(i);
        }
        n = unshuffledEnemy.Count;
        while (n > 0) {
            int k = UnityEngine.Random.Range(0, n);
            Logic.deckEnemy.Add(unshuffledEnemy[k]);
            unshuffledEnemy.RemoveAt(k);
            n--;
        }
        //add cards to each hand
        Logic.handPlayer.Clear();
        // Both hands and both discard piles are emptied so that no card from an earlier game
        // survives into the new deal.
        Logic.handEnemy.Clear();
        Logic.discardPlayer.Clear();
        Logic.discardEnemy.Clear();
        // Deals four cards to each side, each from a random deck position. Afterwards each hand
        // has exactly four entries, and slots 0 to 3 are the positions that Refill, EnemyMove and
        // the play methods index.
        for(int i=0; i<4; i++){
            int drawPlayer=UnityEngine.Random.Range(0, Logic.deckPlayer.Count);
            Logic.handPlayer.Add(Logic.deckPlayer[drawPlayer]);
            Logic.deckPlayer.RemoveAt(drawPlayer);
            int drawEnemy=UnityEngine.Random.Range(0, Logic.deckEnemy.Count);
            Logic.handEnemy.Add(Logic.deckEnemy[drawEnemy]);
            Logic.deckEnemy.RemoveAt(drawEnemy);
        }        
    }//end createdecks
    
    /// <summary>
    /// Requires Logic.playCardAI to be the enemy hand slot chosen by EnemyMove, holding a card id;
    /// this method takes the costs without checking them, and affordability is ensured only by
    /// EnemyMove's filter. Seen from the enemy, "Self" fields change the enemy-prefixed counters
    /// and "Enemy" fields change the player's plain counters.
    /// </summary>
    public void PlayCardEnemy(){
        // The play-again flag is read first because the hand slot is overwritten with -1 before
        // EndTurn receives it.
        bool utilPlayAgain=Cards[Logic.handEnemy[Logic.playCardAI]].utilPlayAgain;
        if(Cards[Logic.handEnemy[Logic.playCardAI]].BrickCost>0){Logic.enemybrick-=Cards[Logic.handEnemy[Logic.playCardAI]].BrickCost;}//brick cost
        if(Cards[Logic.handEnemy[Logic.playCardAI]].techCost>0){Logic.enemygem-=Cards[Logic.handEnemy[Logic.playCardAI]].techCost;}//gem cost
        if(Cards[Logic.handEnemy[Logic.playCardAI]].RecruitCost>0){Logic.enemyrecruits-=Cards[Logic.handEnemy[Logic.playCardAI]].RecruitCost;}//recruit cost
        // The damage helpers use 0 for the player side and 1 for the enemy, so the enemy's
        // self-damage passes 1 and its attacks pass 0.
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilDamagecolonyToSelf>0){Damagecolony(1,Cards[Logic.handEnemy[Logic.playCardAI]].utilDamagecolonyToSelf);}//damage tower self
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilDamagecolonyToEnemy>0){Damagecolony(0,Cards[Logic.handEnemy[Logic.playCardAI]].utilDamagecolonyToEnemy);}//damage tower enemy
        // Damage resolves against shields as they stand before this card's own shield gains
        // further down, so a card's added shield never absorbs its own damage.
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilDamageToSelf>0){Damage(1,Cards[Logic.handEnemy[Logic.playCardAI]].utilDamageToSelf);}//damage wall /tower self
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilDamageToEnemy>0){Damage(0,Cards[Logic.handEnemy[Logic.playCardAI]].utilDamageToEnemy);}//damage wall/tower enemy
        // Direct shield removal bypasses Damage, so a loss larger than the shield does not reach
        // the colony; the negative remainder is cleared by the clamp below.
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilRemoveshieldFromSelf>0){Logic.enemywalls-=Cards[Logic.handEnemy[Logic.playCardAI]].utilRemoveshieldFromSelf;}//damage self shield
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilRemoveshieldFromEnemy>0){Logic.walls-=Cards[Logic.handEnemy[Logic.playCardAI]].utilRemoveshieldFromEnemy;}//damage enemy shield
        // Removals and additions are plain subtraction and addition; none of them is clamped until
        // the block after the conditional effects.
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilRemoveProfitFromSelf>0){Logic.enemyquarry-=Cards[Logic.handEnemy[Logic.playCardAI]].utilRemoveProfitFromSelf;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilRemoveProfitFromEnemy>0){Logic.quarry-=Cards[Logic.handEnemy[Logic.playCardAI]].utilRemoveProfitFromEnemy;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilRemoveBrickFromSelf>0){Logic.enemybrick-=Cards[Logic.handEnemy[Logic.playCardAI]].utilRemoveBrickFromSelf;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilRemoveBrickFromEnemy>0){Logic.brick-=Cards[Logic.handEnemy[Logic.playCardAI]].utilRemoveBrickFromEnemy;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilRemoveLabFromSelf>0){Logic.enemymagic-=Cards[Logic.handEnemy[Logic.playCardAI]].utilRemoveLabFromSelf;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilRemoveLabFromEnemy>0){Logic.magic-=Cards[Logic.handEnemy[Logic.playCardAI]].utilRemoveLabFromEnemy;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilRemovetechFromSelf>0){Logic.enemygem-=Cards[Logic.handEnemy[Logic.playCardAI]].utilRemovetechFromSelf;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilRemovetechFromEnemy>0){Logic.gem-=Cards[Logic.handEnemy[Logic.playCardAI]].utilRemovetechFromEnemy;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilRemovearmyFromSelf>0){Logic.enemydungeon-=Cards[Logic.handEnemy[Logic.playCardAI]].utilRemovearmyFromSelf;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilRemovearmyFromEnemy>0){Logic.dungeon-=Cards[Logic.handEnemy[Logic.playCardAI]].utilRemovearmyFromEnemy;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilRemoveRecruitsFromSelf>0){Logic.enemyrecruits-=Cards[Logic.handEnemy[Logic.playCardAI]].utilRemoveRecruitsFromSelf;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilRemoveRecruitsFromEnemy>0){Logic.recruits-=Cards[Logic.handEnemy[Logic.playCardAI]].utilRemoveRecruitsFromEnemy;}
        // Gains are applied after all removals and damage, and they can push colony or shield past
        // their maximum until the clamp below cuts them back.
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilAddcolonyToSelf>0){Logic.enemytower+=Cards[Logic.handEnemy[Logic.playCardAI]].utilAddcolonyToSelf;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilAddcolonyToEnemy>0){Logic.tower+=Cards[Logic.handEnemy[Logic.playCardAI]].utilAddcolonyToEnemy;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilAddshieldToSelf>0){Logic.enemywalls+=Cards[Logic.handEnemy[Logic.playCardAI]].utilAddshieldToSelf;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilAddshieldToEnemy>0){Logic.walls+=Cards[Logic.handEnemy[Logic.playCardAI]].utilAddshieldToEnemy;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilAddProfitToSelf>0){Logic.enemyquarry+=Cards[Logic.handEnemy[Logic.playCardAI]].utilAddProfitToSelf;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilAddProfitToEnemy>0){Logic.quarry+=Cards[Logic.handEnemy[Logic.playCardAI]].utilAddProfitToEnemy;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilAddLabToSelf>0){Logic.enemymagic+=Cards[Logic.handEnemy[Logic.playCardAI]].utilAddLabToSelf;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilAddLabToEnemy>0){Logic.magic+=Cards[Logic.handEnemy[Logic.playCardAI]].utilAddLabToEnemy;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilAddarmyToSelf>0){Logic.enemydungeon+=Cards[Logic.handEnemy[Logic.playCardAI]].utilAddarmyToSelf;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilAddarmyToEnemy>0){Logic.dungeon+=Cards[Logic.handEnemy[Logic.playCardAI]].utilAddarmyToEnemy;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilAddBrickToSelf>0){Logic.enemybrick+=Cards[Logic.handEnemy[Logic.playCardAI]].utilAddBrickToSelf;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilAddBrickToEnemy>0){Logic.brick+=Cards[Logic.handEnemy[Logic.playCardAI]].utilAddBrickToEnemy;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilAddtechToSelf>0){Logic.enemygem+=Cards[Logic.handEnemy[Logic.playCardAI]].utilAddtechToSelf;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilAddtechToEnemy>0){Logic.gem+=Cards[Logic.handEnemy[Logic.playCardAI]].utilAddtechToEnemy;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilAddRecruitsToSelf>0){Logic.enemyrecruits+=Cards[Logic.handEnemy[Logic.playCardAI]].utilAddRecruitsToSelf;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilAddRecruitsToEnemy>0){Logic.recruits+=Cards[Logic.handEnemy[Logic.playCardAI]].utilAddRecruitsToEnemy;}
        // The conditional effects all read the state left by the flat effects above, so a card's
        // own flat changes count in its comparisons.
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilMotherLode){
            if(Logic.enemyquarry<Logic.quarry){Logic.enemyquarry=Logic.enemyquarry+2;}else{Logic.enemyquarry++;}
        }
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilCoppingtheTech && Logic.enemyquarry<Logic.quarry){Logic.enemyquarry=Logic.quarry;}
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilFoundations){
            if(Logic.enemywalls==0){Logic.enemywalls+=6;}else{Logic.enemywalls+=3;}
        }
        // On equal shields neither side loses; for the enemy caster, enemy shield 2 against player
        // shield 4 costs the enemy 2 colony and 1 army.
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilFloodWater){
            if(Logic.enemywalls<Logic.walls){Logic.enemytower-=2;Logic.enemydungeon--;}
            if(Logic.walls<Logic.enemywalls){Logic.tower-=2;Logic.dungeon--;}
        }
        if(Cards[Logic.handEnemy[Logic.playCardAI]].utilBarracks && Logic.enemydungeon<Logic.dungeon){Logic.enemydungeon++;}
        // Swapped after every flat shield change, so the shield removal of this play is already
        // included in the swapped values.
        if (Cards[Logic.handEnemy[Logic.playCardAI]].utilShift){
            int temp=Logic.walls;
            Logic.walls=Logic.enemywalls;
            Logic.enemywalls=temp;
        }
        if (Cards[Logic.handEnemy[Logic.playCardAI]].utilParity){
            if (Logic.magic>Logic.enemymagic){Logic.enemymagic=Logic.magic;}
            if (Logic.enemymagic>Logic.magic){Logic.magic=Logic.enemymagic;}
        }
        if (Cards[Logic.handEnemy[Logic.playCardAI]].utilBagofBaubles){
            if(Logic.enemytower<Logic.tower){Logic.enemytower+=2;}else{Logic.enemytower++;}
        }
        // Compares the enemy's colony with the player's shield to choose between colony-only and
        // shield-first damage to the player.
        if (Cards[Logic.handEnemy[Logic.playCardAI]].utilLightningShard){
            if (Logic.enemytower>Logic.walls){Damagecolony(0,8);}else{Damage(0,8);}
        }
        if (Cards[Logic.handEnemy[Logic.playCardAI]].utilSpizzer){
            if (Logic.walls==0){Damage(0,10);}else{Damage(0,6);}
        }
        if (Cards[Logic.handEnemy[Logic.playCardAI]].utilCorrosionCloud){
            if (Logic.walls>0){Damage(0,10);}else{Damage(0,7);}
        }
        if (Cards[Logic.handEnemy[Logic.playCardAI]].utilUnicorn){
            if(Logic.enemymagic>Logic.magic){Damage(0,12);}else{Damage(0,8);}
        }
        if (Cards[Logic.handEnemy[Logic.playCardAI]].utilElvenArchers){
            if (Logic.enemywalls>Logic.walls){Damagecolony(0,6);} else{Damage(0,6);}
        }                
        // Each steal is limited by what the player holds, and the enemy receives half, rounded
        // down. With 7 tech and 3 credits, the player loses 7 and 3 and the enemy gains 3 and 1,
        // so the rest of each steal is lost.
        if (Cards[Logic.handEnemy[Logic.playCardAI]].utilThief){
            int stgem=10; int stbrick=5;
            if(Logic.gem<stgem){stgem=Logic.gem;}
            if(Logic.brick<stbrick){stbrick=Logic.brick;}
            Logic.gem-=stgem;
            Logic.brick-=stbrick;
            Logic.enemygem+=(stgem/2);
            Logic.enemybrick+=(stbrick/2);
        }
        if (Cards[Logic.handEnemy[Logic.playCardAI]].utilSpearman){
            if (Logic.enemywalls>Logic.walls){Damage(0,3);}else{Damage(0,2);}
        }
        // Colony and shield are floored at 0 and capped at each side's own maximum, while the
        // other six counters are only floored. Because clamping happens once here, every check
        // above saw unclamped values. EndTurn's win test relies on a destroyed colony being
        // clamped to 0.
        if(Logic.tower<0){Logic.tower=0;}
        if(Logic.enemytower<0){Logic.enemytower=0;}
        if(Logic.walls<0){Logic.walls=0;}
        if(Logic.enemywalls<0){Logic.enemywalls=0;}
        if(Logic.tower>Logic.towerMax){Logic.tower=Logic.towerMax;}
        if(Logic.enemytower>Logic.enemytowerMax){Logic.enemytower=Logic.enemytowerMax;}
        if(Logic.walls>Logic.wallsMax){Logic.walls=Logic.wallsMax;}
        if(Logic.enemywalls>Logic.enemywallsMax){Logic.enemywalls=Logic.enemywallsMax;}
        if(Logic.quarry<0){Logic.quarry=0;}
        if(Logic.enemyquarry<0){Logic.enemyquarry=0;}
        if(Logic.brick<0){Logic.brick=0;}
        if(Logic.enemybrick<0){Logic.enemybrick=0;}
        if(Logic.magic<0){Logic.magic=0;}
        if(Logic.enemymagic<0){Logic.enemymagic=0;}
        if(Logic.gem<0){Logic.gem=0;}
        if(Logic.enemygem<0){Logic.enemygem=0;}
        if(Logic.dungeon<0){Logic.dungeon=0;}
        if(Logic.enemydungeon<0){Logic.enemydungeon=0;}
        if(Logic.recruits<0){Logic.recruits=0;}
        if(Logic.enemyrecruits<0){Logic.enemyrecruits=0;}
        // The played card id moves to the enemy discard pile and its slot becomes -1, which Refill
        // later treats as empty. The selection fields are cleared so nothing stays highlighted.
        Logic.discardEnemy.Add(Logic.handEnemy[Logic.playCardAI]);
        Logic.handEnemy[Logic.playCardAI]=-1;
        Logic.selectedCard=-1;
        Logic.playCard=-1;
        // Updates the shield visuals from the clamped values.
        WallsUpdate();
        // false tells EndTurn that this was the enemy's play, so it neither re-enables player
        // actions nor starts another enemy move.
        EndTurn(utilPlayAgain, false);
    }//end playhandenemy
    //////////////////////////////////////////////////////////////start playcardplayer
    public void PlayCardPlayer(){
        // Mirrors PlayCardEnemy with the sides swapped: the player's counters are the plain-named
        // ones, and the damage helpers get 0 for self and 1 for the enemy. The card is looked up
        // through Logic.playCard used directly as a card id, while the slot emptied at the end is
        // Logic.playCardPos, so both must be set and refer to the same card. No affordability
        // check happens here.
        bool utilPlayAgain=Cards[Logic.playCard].utilPlayAgain;
        if(Cards[Logic.playCard].BrickCost>0){Logic.brick-=Cards[Logic.playCard].BrickCost;}//brick cost
        if(Cards[Logic.playCard].techCost>0){Logic.gem-=Cards[Logic.playCard].techCost;}//gem cost
        if(Cards[Logic.playCard].RecruitCost>0){Logic.recruits-=Cards[Logic.playCard].RecruitCost;}//recruit cost
        // The player's self colony damage targets side 0 and colony damage to the enemy targets
        // side 1.
        if(Cards[Logic.playCard].utilDamagecolonyToSelf>0){Damagecolony(0,Cards[Logic.playCard].utilDamagecolonyToSelf);}//damage tower self
        if(Cards[Logic.playCard].utilDamagecolonyToEnemy>0){Damagecolony(1,Cards[Logic.playCard].utilDamagecolonyToEnemy);}//damage tower enemy
        // As with the enemy, damage is resolved before this card's shield gains below, so those
        // gains never absorb its own damage.
        if(Cards[Logic.playCard].utilDamageToSelf>0){Damage(0,Cards[Logic.playCard].utilDamageToSelf);}//damage wall /tower self
        if(Cards[Logic.playCard].utilDamageToEnemy>0){Damage(1,Cards[Logic.playCard].utilDamageToEnemy);}//damage wall/tower enemy
        // Direct shield loss never spills into the colony; a negative remainder is cleared by the
        // clamp.
        if(Cards[Logic.playCard].utilRemoveshieldFromSelf>0){Logic.walls-=Cards[Logic.playCard].utilRemoveshieldFromSelf;}//damage self shield
        if(Cards[Logic.playCard].utilRemoveshieldFromEnemy>0){Logic.enemywalls-=Cards[Logic.playCard].utilRemoveshieldFromEnemy;}//damage enemy shield
        if(Cards[Logic.playCard].utilRemoveProfitFromSelf>0){Logic.quarry-=Cards[Logic.playCard].utilRemoveProfitFromSelf;}
        if(Cards[Logic.playCard].utilRemoveProfitFromEnemy>0){Logic.enemyquarry-=Cards[Logic.playCard].utilRemoveProfitFromEnemy;}
        if(Cards[Logic.playCard].utilRemoveBrickFromSelf>0){Logic.brick-=Cards[Logic.playCard].utilRemoveBrickFromSelf;}
        if(Cards[Logic.playCard].utilRemoveBrickFromEnemy>0){Logic.enemybrick-=Cards[Logic.playCard].utilRemoveBrickFromEnemy;}
        if(Cards[Logic.playCard].utilRemoveLabFromSelf>0){Logic.magic-=Cards[Logic.playCard].utilRemoveLabFromSelf;}
        if(Cards[Logic.playCard].utilRemoveLabFromEnemy>0){Logic.enemymagic-=Cards[Logic.playCard].utilRemoveLabFromEnemy;}
        if(Cards[Logic.playCard].utilRemovetechFromSelf>0){Logic.gem-=Cards[Logic.playCard].utilRemovetechFromSelf;}
        if(Cards[Logic.playCard].utilRemovetechFromEnemy>0){Logic.enemygem-=Cards[Logic.playCard].utilRemovetechFromEnemy;}
        if(Cards[Logic.playCard].utilRemovearmyFromSelf>0){Logic.dungeon-=Cards[Logic.playCard].utilRemovearmyFromSelf;}
        if(Cards[Logic.playCard].utilRemovearmyFromEnemy>0){Logic.enemydungeon-=Cards[Logic.playCard].utilRemovearmyFromEnemy;}
        if(Cards[Logic.playCard].utilRemoveRecruitsFromSelf>0){Logic.recruits-=Cards[Logic.playCard].utilRemoveRecruitsFromSelf;}
        if(Cards[Logic.playCard].utilRemoveRecruitsFromEnemy>0){Logic.enemyrecruits-=Cards[Logic.playCard].utilRemoveRecruitsFromEnemy;}
        // Gains may overshoot towerMax or wallsMax here; the clamp block trims them after the
        // conditional effects.
        if(Cards[Logic.playCard].utilAddcolonyToSelf>0){Logic.tower+=Cards[Logic.playCard].utilAddcolonyToSelf;}
        if(Cards[Logic.playCard].utilAddcolonyToEnemy>0){Logic.enemytower+=Cards[Logic.playCard].utilAddcolonyToEnemy;}
        if(Cards[Logic.playCard].utilAddshieldToSelf>0){Logic.walls+=Cards[Logic.playCard].utilAddshieldToSelf;}
        if(Cards[Logic.playCard].utilAddshieldToEnemy>0){Logic.enemywalls+=Cards[Logic.playCard].utilAddshieldToEnemy;}
        if(Cards[Logic.playCard].utilAddProfitToSelf>0){Logic.quarry+=Cards[Logic.playCard].utilAddProfitToSelf;}
        if(Cards[Logic.playCard].utilAddProfitToEnemy>0){Logic.enemyquarry+=Cards[Logic.playCard].utilAddProfitToEnemy;}
        if(Cards[Logic.playCard].utilAddLabToSelf>0){Logic.magic+=Cards[Logic.playCard].utilAddLabToSelf;}
        if(Cards[Logic.playCard].utilAddLabToEnemy>0){Logic.enemymagic+=Cards[Logic.playCard].utilAddLabToEnemy;}
        if(Cards[Logic.playCard].utilAddarmyToSelf>0){Logic.dungeon+=Cards[Logic.playCard].utilAddarmyToSelf;}
        if(Cards[Logic.playCard].utilAddarmyToEnemy>0){Logic.enemydungeon+=Cards[Logic.playCard].utilAddarmyToEnemy;}
        if(Cards[Logic.playCard].utilAddBrickToSelf>0){Logic.brick+=Cards[Logic.playCard].utilAddBrickToSelf;}
        if(Cards[Logic.playCard].utilAddBrickToEnemy>0){Logic.enemybrick+=Cards[Logic.playCard].utilAddBrickToEnemy;}
        if(Cards[Logic.playCard].utilAddtechToSelf>0){Logic.gem+=Cards[Logic.playCard].utilAddtechToSelf;}
        if(Cards[Logic.playCard].utilAddtechToEnemy>0){Logic.enemygem+=Cards[Logic.playCard].utilAddtechToEnemy;}
        if(Cards[Logic.playCard].utilAddRecruitsToSelf>0){Logic.recruits+=Cards[Logic.playCard].utilAddRecruitsToSelf;}
        if(Cards[Logic.playCard].utilAddRecruitsToEnemy>0){Logic.enemyrecruits+=Cards[Logic.playCard].utilAddRecruitsToEnemy;}
        // With player Profit 1 against enemy 2 the result is 3; from 2 against 2 the result is 3
        // as well, because a tie takes the +1 branch.
        if(Cards[Logic.playCard].utilMotherLode){
            if(Logic.quarry<Logic.enemyquarry){Logic.quarry=Logic.quarry+2;}
            else{Logic.quarry++;}
        }
        if(Cards[Logic.playCard].utilCoppingtheTech && Logic.quarry<Logic.enemyquarry){Logic.quarry=Logic.enemyquarry;}
        if(Cards[Logic.playCard].utilFoundations){
            if(Logic.walls==0){Logic.walls+=6;}else{Logic.walls+=3;}
        }
        // Only the strictly lower shield loses 2 colony and 1 army; the player hits itself when
        // its shield is lower, even though it played the card.
        if(Cards[Logic.playCard].utilFloodWater){
            if(Logic.walls<Logic.enemywalls){Logic.tower-=2;Logic.dungeon--;}
            if(Logic.enemywalls<Logic.walls){Logic.enemytower-=2;Logic.enemydungeon--;}
        }
        // The army comparison sees the army after all flat effects of the card.
        if(Cards[Logic.playCard].utilBarracks && Logic.dungeon<Logic.enemydungeon){Logic.dungeon++;}
        if (Cards[Logic.playCard].utilShift){
            int temp=Logic.walls;
            Logic.walls=Logic.enemywalls;
            Logic.enemywalls=temp;
        }
        // Both Lab values end at the larger one, whichever side had it.
        if (Cards[Logic.playCard].utilParity){
            if (Logic.magic>Logic.enemymagic){Logic.enemymagic=Logic.magic;}
            if (Logic.enemymagic>Logic.magic){Logic.magic=Logic.enemymagic;}
        }
        if (Cards[Logic.playCard].utilBagofBaubles){
            if(Logic.tower<Logic.enemytower){Logic.tower+=2;}else{Logic.tower++;}
        }
        // Uses the player's colony against the enemy's shield: colony 12 against shield 10 sends 8
        // straight to the enemy colony, and colony 10 against shield 10 sends 8 through the shield
        // first.
        if (Cards[Logic.playCard].utilLightningShard){
            if (Logic.tower>Logic.enemywalls){Damagecolony(1,8);}else{Damage(1,8);}
        }
        // Only an enemy shield of exactly 0 gives the 10-damage branch.
        if (Cards[Logic.playCard].utilSpizzer){
            if (Logic.enemywalls==0){Damage(1,10);}else{Damage(1,6);}
        }
        // Unlike the previous branch, a positive enemy shield gives the larger 10 damage here.
        if (Cards[Logic.playCard].utilCorrosionCloud){
            if (Logic.enemywalls>0){Damage(1,10);}else{Damage(1,7);}
        }
        // A tie in Lab gives the smaller 8 damage.
        if (Cards[Logic.playCard].utilUnicorn){
            if(Logic.magic>Logic.enemymagic){Damage(1,12);}else{Damage(1,8);}
        }
        // A strictly higher player shield sends the 6 damage straight to the enemy colony.
        if (Cards[Logic.playCard].utilElvenArchers){
            if (Logic.walls>Logic.enemywalls){Damagecolony(1,6);} else{Damage(1,6);}
        }                
        // Same limits as the enemy version: at most 10 tech and 5 credits leave the enemy, and the
        // player gains half of each, rounded down; 5 stolen credits yield 2.
        if (Cards[Logic.playCard].utilThief){
            int stgem=10; int stbrick=5;
            if(Logic.enemygem<stgem){stgem=Logic.enemygem;}
            if(Logic.enemybrick<stbrick){stbrick=Logic.enemybrick;}
            Logic.enemygem-=stgem;
            Logic.enemybrick-=stbrick;
            Logic.gem+=(stgem/2);
            Logic.brick+=(stbrick/2);
        }
        // Equal shields give the smaller 2 damage.
        if (Cards[Logic.playCard].utilSpearman){
            if (Logic.walls>Logic.enemywalls){Damage(1,3);}else{Damage(1,2);}
        }
        // The same clamp as the enemy play; conditions above saw unclamped values, and the win
        // test in EndTurn sees clamped ones.
        if(Logic.tower<0){Logic.tower=0;}
        if(Logic.enemytower<0){Logic.enemytower=0;}
        if(Logic.walls<0){Logic.walls=0;}
        if(Logic.enemywalls<0){Logic.enemywalls=0;}
        if(Logic.tower>Logic.towerMax){Logic.tower=Logic.towerMax;}
        if(Logic.enemytower>Logic.enemytowerMax){Logic.enemytower=Logic.enemytowerMax;}
        if(Logic.walls>Logic.wallsMax){Logic.walls=Logic.wallsMax;}
        if(Logic.enemywalls>Logic.enemywallsMax){Logic.enemywalls=Logic.enemywallsMax;}
        if(Logic.quarry<0){Logic.quarry=0;}
        if(Logic.enemyquarry<0){Logic.enemyquarry=0;}
        if(Logic.brick<0){Logic.brick=0;}
        if(Logic.enemybrick<0){Logic.enemybrick=0;}
        if(Logic.magic<0){Logic.magic=0;}
        if(Logic.enemymagic<0){Logic.enemymagic=0;}
        if(Logic.gem<0){Logic.gem=0;}
        if(Logic.enemygem<0){Logic.enemygem=0;}
        if(Logic.dungeon<0){Logic.dungeon=0;}
        if(Logic.enemydungeon<0){Logic.enemydungeon=0;}
        if(Logic.recruits<0){Logic.recruits=0;}
        if(Logic.enemyrecruits<0){Logic.enemyrecruits=0;}
        // Here the shield visuals are updated before the discard, which has no effect on them
        // because discarding changes no counter.
        WallsUpdate();
        // The card id is taken from the hand slot playCardPos, not from playCard. The slot then
        // becomes -1 so that Refill(0) can fill it.
        Logic.discardPlayer.Add(Logic.handPlayer[Logic.playCardPos]);
        Logic.handPlayer[Logic.playCardPos]=-1;
        // true marks this as the player's play, so a play-again card re-enables player actions and
        // any other card hands the turn to the enemy.
        EndTurn(utilPlayAgain, true);
    }//end playng
    //////////////////////////////////////////////////////////////end playcardplayer
    public void WallsUpdate(){
        // Sphere slots 0 and 1 belong to the player and slots 2 and 3 to the enemy; each pair is
        // visible only while that side's shield is above 0, so Sphere must hold at least four
        // objects with renderers.
        if(Logic.walls>0){Logic.Sphere[0].renderer.enabled=true;Logic.Sphere[1].renderer.enabled=true;}else{Logic.Sphere[0].renderer.enabled=false;Logic.Sphere[1].renderer.enabled=false;}
        if(Logic.enemywalls>0){Logic.Sphere[2].renderer.enabled=true;Logic.Sphere[3].renderer.enabled=true;}else{Logic.Sphere[2].renderer.enabled=false;Logic.Sphere[3].renderer.enabled=false;}
    }//end WallsUpdate

    /// <summary>
    /// Called after every play. It resets the play selection, decides the game, and then either
    /// stops the game, grants a repeat action or, after a player turn, runs the enemy's start of
    /// turn. isPlayer tells it which side just played.
    /// </summary>
    public void EndTurn(bool utilPlayAgain, bool isPlayer){
        Debug.Log("isPlayer"+isPlayer+" endturn"+Logic.disCardAI+" "+Logic.disCardAIID);
        // playCard and discardID are cleared here, so DiscardPlayer and anything reading the
        // chosen card must run before EndTurn.
        Logic.playCard=-1;
        Logic.discardID=-1;
        // The player wins when its colony reaches enemytowerMax or the enemy colony has been
        // clamped to 0. The enemy's two conditions are checked only when the player has not won,
        // so a simultaneous result goes to the player. For example, a card that damages both
        // colonies from 5 to 0 is a player win.
        if(Logic.tower>=Logic.enemytowerMax){Logic.wonPlayer=true;}
        if(Logic.enemytower<1){Logic.wonPlayer=true;}
        if(!Logic.wonPlayer){if(Logic.enemytower>=Logic.enemytowerMax){Logic.wonEnemy=true;}}
        if(!Logic.wonPlayer){if(Logic.tower<1){Logic.wonEnemy=true;}}
        // A player win raises the win count, saves it, posts two leaderboard scores and grants 1
        // gold. If the beaten opponent is exactly the highest unlocked one and this is not a
        // skirmish, it also sets unlock, grants 2 more gold and advances and saves
        // enemyHighestUnlocked. With that counter at 4, beating opponent 4 moves it to 5, while
        // beating opponent 2 leaves it at 4.
        if(Logic.wonPlayer){Logic.wins++;Logic.SaveInt("wins",Logic.wins);Logic.Leaderboard (Leaderboards.WINS,Logic.wins);Logic.SoomlaGiveGold(1);Logic.Leaderboard (Leaderboards.HALL, Logic.enemyID);if(Logic.enemyID==Logic.enemyHighestUnlocked && !Logic.skirmish){Logic.unlock=true;Logic.SoomlaGiveGold(2);
Logic.enemyHighestUnlocked++;Logic.SaveInt("enemyHighestUnlocked",Logic.enemyHighestUnlocked);}}        
        // Once either side has won, the repeat action is dropped and canContinue is cleared, so
        // neither branch below runs.
        if(Logic.wonPlayer|| Logic.wonEnemy){utilPlayAgain=false;Logic.canContinue=false;}//game over
        else if (utilPlayAgain){//play again
            // A repeat action is granted here only for the player; when the enemy plays a
            // play-again card, this method schedules nothing further.
            if(isPlayer==true){Logic.canDoActions=true;}
        }//play again
        else if (isPlayer==true){//turn over
            // After the player's turn, the enemy refills its hand, collects its income and picks
            // its next card, and the start time of its card movement is recorded. When the enemy's
            // turn ends the same way, none of this runs.
            Refill(1);Stock(1);EnemyMove();Logic.cardMoveStartAI=Time.time;//end of turn
        }
    }//end endturn

    /// <summary>
    /// id 0 refills the player's hand and any other value refills the enemy's. Every slot holding
    /// -1 among the first four gets a random card from that side's deck, so the hand list must
    /// already have four entries.
    /// </summary>
    public void Refill(int id){
        //add new card from deck to empty spot
        for(int i=0; i<4; i++){
            if(id==0){
                if(Logic.handPlayer[i]==-1){
                    // The deck is rebuilt only when it is empty, by moving every discarded card
                    // into it in random order. Cards still in hand are in neither list, so a
                    // rebuilt deck never duplicates them.
                    if(Logic.deckPlayer.Count<1){
                        //reshuffle discard
                        while (Logic.discardPlayer.Count > 0) {
                            int n = UnityEngine.Random.Range(0, Logic.discardPlayer.Count);
                            Logic.deckPlayer.Add(Logic.discardPlayer[n]);
                            Logic.discardPlayer.RemoveAt(n);
                        }
                    }
                    // A random deck position is drawn even though the deck was shuffled already;
                    // either way the drawn card leaves the deck.
                    int drawPlayer=UnityEngine.Random.Range(0, Logic.deckPlayer.Count);
                    Logic.handPlayer[i]=Logic.deckPlayer[drawPlayer];
                    Logic.deckPlayer.RemoveAt(drawPlayer);
                }
            }else{
                if (Logic.handEnemy[i]==-1){
                    // Same rebuild rule for the enemy: its discard pile returns to its deck only
                    // once the deck is empty.
                    if(Logic.deckEnemy.Count<1){
                        //reshuffle discard
                        while (Logic.discardEnemy.Count > 0) {
                            int n = UnityEngine.Random.Range(0, Logic.discardEnemy.Count);
                            Logic.deckEnemy.Add(Logic.discardEnemy[n]);
                            Logic.discardEnemy.RemoveAt(n);
                        }
                    }
                    int drawEnemy=UnityEngine.Random.Range(0, Logic.deckEnemy.Count);
                    Logic.handEnemy[i]=Logic.deckEnemy[drawEnemy];
                    Logic.deckEnemy.RemoveAt(drawEnemy);
                }//if
            }//if id
        }//for i
    }//end

    /// <summary>
    /// Adds each side's production to its stock: credits grow by Profit, tech by Lab and recruits
    /// by Army. With Profit 2 and 5 credits, the side ends with 7. The player branch also clears
    /// discardID and playCardPos and advances the turn counter, so Stock(0) marks the start of a
    /// player turn.
    /// </summary>
    public void Stock(int id){
        //stock resources
        if(id==0){
            Logic.discardID=-1;
            Logic.playCardPos=-1;
            Logic.turn++;
            Logic.brick+=Logic.quarry;
            Logic.gem+=Logic.magic;
            Logic.recruits+=Logic.dungeon;
        }else{
            // The enemy branch only adds income; the turn counter counts player turns.
            Logic.enemybrick+=Logic.enemyquarry;
            Logic.enemygem+=Logic.enemymagic;
            Logic.enemyrecruits+=Logic.enemydungeon;
        }
    }//end stock

    /// <summary>
    /// Requires discardID to be a filled player hand slot. It must run before EndTurn, which resets
    /// discardID to -1, and the emptied slot is refilled by Refill(0).
    /// </summary>
    public void DiscardPlayer(){
        Logic.discardPlayer.Add(Logic.handPlayer[Logic.discardID]);
        Logic.handPlayer[Logic.discardID]=-1;
    }//end DiscardPlayer

    /// <summary>
    /// Discards the slot EnemyMove chose when it found nothing playable, and leaves -1 there for
    /// Refill(1).
    /// </summary>
    public void DiscardEnemy(){
        Logic.discardEnemy.Add(Logic.handEnemy[Logic.disCardAI]);
        Logic.handEnemy[Logic.disCardAI]=-1;
    }//end DiscardEnemy

    /// <summary>
    /// Only chooses the enemy's action and leaves applying it to PlayCardEnemy or DiscardEnemy. A
    /// choice to play leaves disCardAI at -1 with playCardAI and playCardAIID set, while a choice
    /// to discard leaves disCardAI at 0 with disCardAIID holding that slot's card id.
    /// </summary>
    public void EnemyMove(){
        UnityEngine.Debug.Log("be g.disCardAI"+Logic.disCardAI+" g.disCardAIID"+Logic.disCardAIID);
        Logic.disCardAI=0;
        //if play cards are available, 
        List<int> playables=new List<int>();
        // A slot is playable when it holds a card, all three costs fit the enemy's current stock
        // and the card is not a play-again card. With 4 recruits, a card costing 5 recruits is
        // excluded.
        for (int i=0; i<Logic.handEnemy.Count; i++){
            if(Logic.handEnemy[i]>-1 && Cards[Logic.handEnemy[i]].BrickCost<=Logic.enemybrick && Cards[Logic.handEnemy[i]].techCost<=Logic.enemygem && Cards[Logic.handEnemy[i]].RecruitCost<=Logic.enemyrecruits && !Cards[Logic.handEnemy[i]].utilPlayAgain){
                    playables.Add(i);
            }
        }UnityEngine.Debug.Log(playables.Count+" playable");
        // The lowest playable slot wins; cards are not compared by effect, so slot order alone
        // decides.
        if(playables.Count>0){//play the first playable card
            Logic.disCardAI=-1;
            Logic.disCardAIID=-1;
            Logic.playCardAI=playables[0];
            Logic.playCardAIID=Logic.handEnemy[Logic.playCardAI];
        }
        else{//discard the first card
            // With nothing playable the enemy always discards slot 0, whatever card sits there.
            Logic.disCardAI=0;
            Logic.disCardAIID=Logic.handEnemy[Logic.disCardAI];
        }
        // In the discard case the card id is read from slot 0 again and logged; in the play case
        // the chosen card's name is logged.
        if (Logic.disCardAI>-1){
            Logic.disCardAIID=Logic.handEnemy[Logic.disCardAI];
            UnityEngine.Debug.Log("ki g.disCardAI"+Logic.disCardAI+" g.disCardAIID"+Logic.disCardAIID);
        }
        else {UnityEngine.Debug.Log("play: "+Cards[Logic.playCardAIID].NewName);}
        // Records when the enemy's card movement starts, using the same clock as EndTurn.
        Logic.cardMoveStartAI=Time.time;
    }//end EnemyMove
    
    /// <summary>
    /// Damage goes into the shield first and the rest into the colony; player 0 is the player side
    /// and any other value the enemy. The test is strictly greater, so equal damage empties the
    /// shield and takes 0 from the colony. Shield 3 with damage 5 ends at shield 0 and colony -2,
    /// and the colony is not floored here, so callers clamp it afterwards.
    /// </summary>
    private void Damage(int player, int amount){//damage to walls, then tower
        if(player==0){//player damaged
            if(Logic.walls>amount){Logic.walls-=amount;}
            else{amount-=Logic.walls;Logic.walls=0;Logic.tower-=amount;}
        }
        else{//enemy damaged
            if(Logic.enemywalls>amount){Logic.enemywalls-=amount;}
            else{amount-=Logic.enemywalls;Logic.enemywalls=0;Logic.enemytower-=amount;}
        }
    }private void Damagecolony(int player, int amount){//damage to tower only
        if(player==0){//player damaged
            Logic.tower-=amount;
        }else{//enemy damaged
            Logic.enemytower-=amount;
        }
    }//end damage
    /// <summary>
    /// Treats Logic.volume as a reduction on a 0 to 100 scale: 0 gives full volume 1.0, 25 gives
    /// 0.75 and 100 gives silence.
    /// </summary>
    public void ApplyVolume(){
    // Both this object and the main camera must carry an AudioSource; GetComponent returns null
    // otherwise, and setting volume on it would throw.
    GetComponent<AudioSource>().volume=1-(Logic.volume/100f);
    Camera.main.GetComponent<AudioSource>().volume=1-(Logic.volume/100f);
    }
}
