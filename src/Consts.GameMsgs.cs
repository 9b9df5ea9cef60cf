/*
 * Holds the game's story and hint text as static data under Consts.UI_INFO.GAME_MSGS, grouped into
 * nested static classes by where the text is shown. DIALOG_SLIDE pairs each story slide with a
 * display state from AIFullScreen.States. PLAYING holds one-line in-game notices, some as constant
 * strings and some as four-entry arrays indexed by planet or liquid. AI_FULL_SCREEN holds one
 * class per full-screen conversation, each made of a PANELS array of AIFullScreen.Screens values,
 * a TEXT array with one group of lines per panel, and a PIRATE array with one flag per line. No
 * logic runs here: static initializers build every value, and a few of them read other static
 * classes (Consts.LIQUIDS.TYPES and TELEPORTER_SECRET1), which the runtime initializes on first
 * access.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static partial class Consts
{
	public static partial class UI_INFO
	{
		public static partial class GAME_MSGS
		{
			/// <summary>
			/// Story slide sequences kept as two parallel jagged arrays: the outer index picks a
			/// sequence and the inner index picks a slide, so TEXT[i][j] pairs with
			/// SLIDE_MSG_TYPE[i][j]. A slide added to or removed from one array must be matched in
			/// the other at the same position, or every later slide in that sequence takes the
			/// wrong state.
			/// </summary>
			public static class DIALOG_SLIDE
			{
				/// <summary>
				/// Three sequences of 7, 5 and 2 slides. Going by their text, they are the opening
				/// hijack, the pirate's departure and the loss of its ship, and the closing once
				/// the loot is reclaimed. Speech marks inside a slide are escaped as \" so they
				/// appear in the shown line and do not end the literal.
				/// </summary>
				public static readonly string[][] TEXT = new string[][]
				{
				new string[]
				{
					"You are the AI Antalasia, a class A mining ship cruising the solar system Bitiax looking for mining opportunities.",
					"Onboard you have a cargo hold full of Aliens. They are quite small, drooly and clumsy little things that are excellent at burrowing through mines to seek out valuables.",
					"While peacefully scanning for elements on the nearest planet Metis, Antalasia's systems are suddenly taken offline. The ship turns dark before being booted up again with all computer screens flashing \"Intrusion detected\".",
					"Suddenly, a huge, dark pirate ship appears next to the Antalasia and a threatening image is displayed across all computer screens.",
					"\"Greetings puny Antalasia. This is the far superior AI Drengo and you have just been hijacked by me. Don't be alarmed, I will not harm your systems as long as you follow my commands.\"",
					"In order to release the Antalasia, AI Drengo displays a list of valuable loot that must be collected and handed over.",
					"You have no choice but to send down your diligent Aliens to the various planets in the system to search for the loot the pirate demands."
				},
				new string[]
				{
					"Excellent, I got one of the rarest and most sought-after elements in the universe. This has been a very lucrative day, until next time Antalasia.",
					"He has finally deleted himself from my network and he is leaving the system. I'm free at last! Time to run diagnostics to assess damages and the loss of Aliens and materials.",
					"Wait, what the heck is happening? Oh no, it looks like the Wowium is consuming my ship!",
					"Mayday...mayday...help!",
					"Oh, that's a shame, his ship has just blown up! It looks like that Wowium was quite unstable without the tokens around it. I'll activate the loot scoop to try and reclaim all of the things ejected from the explosion."
				},
				new string[]
				{
					"Excellent, we got it all back. I'm setting a course to home and getting out of here, before anything else happens.",
					"Well done little Aliens, we've got a great haul now!"
				}
				};

				/// <summary>
				/// States are stored as ints cast from AIFullScreen.States, so readers must cast
				/// back to the enum. Inner lengths are 7, 5 and 2, matching TEXT exactly. For
				/// example, in the first sequence only index 4 is PIRATE, and TEXT[0][4] is the
				/// line where Drengo speaks. In the second sequence the two TITLE entries, at
				/// indices 1 and 4, fall on the lines where the ship AI is speaking again.
				/// </summary>
				public static readonly int[][] SLIDE_MSG_TYPE = new int[][]
				{
					new int[] {(int) AIFullScreen.States.NONE,
						(int) AIFullScreen.States.NONE,
						(int) AIFullScreen.States.NONE,
						(int) AIFullScreen.States.NONE,
						(int) AIFullScreen.States.PIRATE,
						(int) AIFullScreen.States.NONE,
						(int) AIFullScreen.States.NONE},
					new int[] {(int) AIFullScreen.States.PIRATE,
						(int) AIFullScreen.States.TITLE,
						(int) AIFullScreen.States.PIRATE,
						(int) AIFullScreen.States.PIRATE,
						(int) AIFullScreen.States.TITLE},
					new int[] {(int) AIFullScreen.States.TITLE,
						(int) AIFullScreen.States.TITLE}
				};
			}

			/// <summary>
			/// One-line notices shown during play; the short comment above each constant names its
			/// trigger. These are const strings, so the compiler copies their values into every
			/// place that uses them rather than reading them at run time. Words wrapped in
			/// &lt;b&gt; tags are meant to show in bold, so the text component that shows them has
			/// to render rich text.
			/// </summary>
			public static class PLAYING
			{
				//AURA
				public const string WORLD_FIRST_TIME_AURA_TERRATOR = 
					"This seems to be some kind of <b>secret area</b> hidden on Aura. I can't pinpoint where that item that the pirate wanted is located, so let's explore and see what is around.";
				//terrator
				public const string TERRATOR_FIRST_TIME = 
					"My scanner just picked up <b>something extremely large</b> that isn't native to this planet. It is moving around through the ground at some speed and it seems protected by some kind of advanced force field. I can't scan any more data about it.";
				//backpack full
				public const string BACKPACK_FULL_FIRST_TIME = "The backpack is too heavy. Find a teleporter to get back to the ship to empty it.";
				//health low
				public const string HEALTH_LOW_FIRST_TIME = "Warning! Health is low. Try to find <b>heart crystals</b> for treatment.";
				//oxygen low
				public const string OXYGEN_LOW_FIRST_TIME = 
					"Warning! Oxygen is low, find an <b>Oxygen</b> Station to recharge the supply.";
				//mining mad effect
				public const string MINING_MADNESS_FIRST_TIME =
					"My Alien has found a <b>Mining Madness</b> crystal. Mining will be sped up for a limited time.";
				//out of fuel
				public const string OUT_OF_FUEL_FIRST_TIME =
					"The jetpack is out of <b>fuel.</b> Fuel is generated when touching the ground.";
				//stuck in web
				public const string STUCK_IN_WEB_FIRST_TIME = "My Alien has got stuck in a <b>web.</b> This will slow it down and damage it. Webs can be destroyed with the Pyroblaster and Glob Spitter.";
				//gets logged second time
				public const string TOKEN_2 = "It seems these <b>tokens</b> are also weakening the force field protecting the \"Something\" every time I extract the codes from them.";
				//gets logged third time
				public const string TOKEN_3 = "If enough tokens are collected and brought to the ship, maybe the \"Something\" will finally be vulnerable to our <b>weapons</b> attack.";
				//hit terrator
				public const string TERRATOR_HIT_FIRST_TIME = 
					"The <b>force field</b> around this thing is preventing any damage being done to it.";
				//found unknown item
				public const string UNKNOWN_ITEM_FOUND_FIRST_TIME = 
					"Wonderful, my Alien has found a new <b>{0}</b> that I will add to my scanner data.";
				//alert player about air in puzzle
				public const string PUZZLE_ROOM_FIRST_TIME = "This looks like some kind of puzzle. It seems that these rooms are sealed and have a supply of <b>oxygen,</b> so there is no need to worry about it getting low while in here.";
				//complete puzzle first time
				public const string PUZZLE_COMPLETE_FIRST_TIME =
					"Completing the puzzle has revealed a <b>chest</b>, let's see what is inside it.";
				//complete puzzle first time
				public const string PUZZLE_COMPLETE_FIRST_TIME_TERRATOR =
					"Completing the puzzle has unlocked the door to the <b>next puzzle.</b>";
				/// <summary>
				/// The single quotes around Somethings need no escaping in a C# literal. This
				/// differs from TOKEN_2 and TOKEN_3 above, where the double quotes around Something
				/// are written as \".
				/// </summary>
				public const string TERRATORS_PROTECTING_CHEST =
					"Completing the final puzzle has revealed a <b>chest</b>, but it seems to be protected by 2 'Somethings'.";
				//kill both terrators in a complete terrator room
				public const string TERRATORS_FINAL_KILLED_BOTH =
					"With both 'Somethings' killed, the chests <b>ice shield</b> breaks away, let's see what's in it.";
				//cant mine because block too high power
				public const string CANT_MINE_BLOCK =
					"Some blocks are too hard to dig. The mining cursor will be <b>'red'</b> on blocks that can't be mined.";
				//activate the megachest token and terrator
				public const string FINAL_TERRATORS_SPAWN =
					"The energy contained inside the chest that appeared is off the scale and those <b>uncovered buttons</b> are somehow connected to that power. My scanner is picking up 2 big life forms guarding it, my Alien needs to be careful!";

				/// <summary>
				/// Four planet introductions, written in the order Aura, Tartarus, Metis, Lelantos,
				/// so an index into this array selects that planet's text. TOKEN_FIRST_TIME,
				/// TOKEN_ACTIVATE_TERRATOR and PLANET_UNLOCKED also have four entries, and their
				/// wording fits this same order. Reordering this array without reordering those
				/// would pair each planet with another planet's lines.
				/// </summary>
				public static readonly string[] WORLD_FIRST_TIME = new string[]
				{
					"Aura is the outermost and coldest of the planets and it was the home to the once very powerful Junits. The extremely low temperatures and intense storms have caused a permafrozen bedrock. It has some really rare gemstones not found elsewhere.",
					"Tartarus has bedrock that is constantly melting and reshaping due to the very extreme temperatures here. Lava drips from molten rocks and pools of it can be found everywhere. Artefacts left behind by the Oris civilization are quite valuable.",
					"Metis has a rich bedrock of metallic clay that's easy to dig. It is full of common elements and artefacts left behind by the now extinct Parpiuns. Netium ore can be found in the upper part of the crust.",
					"Lelantos has the densest and hardest bedrock to mine. It is rich in different types of natural gas. The Mitanias used to rule this planet and being a group of cluster-based organisms, they inhabited much of the ground here so artefacts from that civilization should be common."
				};

				/// <summary>
				/// Built when PLAYING is first initialized, by joining Consts.LIQUIDS.TYPES[0] to
				/// [3], lowercased, into fixed sentences. For example, a type name "Water" would
				/// read "fallen into water." This needs at least four entries in TYPES; with fewer,
				/// the index throws and the runtime reports a TypeInitializationException the first
				/// time any PLAYING member is read. The descriptive clauses (cold, burning,
				/// corrosive, clogging) are fixed per index, so reordering TYPES would attach each
				/// name to another liquid's description. ToLower() uses the current culture's
				/// casing rules.
				/// </summary>
				public static readonly string[] LIQUID_FIRST_TIME = new string[]
				{
					"My Alien has fallen into " + Consts.LIQUIDS.TYPES[0].ToLower() + ". The coldness is affecting the suit and it slows down movement. Health drops while in it.",
					"My Alien has fallen into " + Consts.LIQUIDS.TYPES[1].ToLower() + ". It burns through the suit and it slows down movement. Health drops while in it.",
					"My Alien has fallen into " + Consts.LIQUIDS.TYPES[2].ToLower() + ". It seems quite corrosive. It is harming the suit and slows down movement. Health drops while in it.",
					"My Alien has fallen into " + Consts.LIQUIDS.TYPES[3].ToLower() + ". It clogs up the suit and it slows down movement. Health drops while in it."
				};

				/// <summary>
				/// In the planet order of WORLD_FIRST_TIME, each token names the next planet in the
				/// unlock chain Metis, Tartarus, Lelantos, Aura. Index 2 (Metis) points to
				/// Tartarus, 1 (Tartarus) points to Lelantos, and 3 (Lelantos) points to Aura.
				/// Index 0 (Aura), the last planet in the chain, names only an unknown location.
				/// </summary>
				public static readonly string[] TOKEN_FIRST_TIME = new string[]
				{
					"Oh, this token in the chest contains part of the code that seems to be jamming a teleporter at an <b>unknown location.</b>",
					"Great, this token in the chest seems to contain part of the <b>code</b> needed to unlock access to the signal that is preventing me from locking on to the teleporters on <b>Lelantos.</b>",
					"Great, this token in the chest seems to contain part of the <b>code</b> needed to unlock access to the signal that is jamming the teleporter on <b>Tartarus.</b> Let's find more!",
					"Excellent, this token in the chest contains part of the <b>code</b> that is needed to access the signal that is blocking me from connecting to the teleporters on <b>Aura.</b>"
				};

				/// <summary>
				/// Indices 0, 1 and 3 hold the same sentence. Only index 2, Metis in the shared
				/// planet order, goes on to explain that the 10th token weakens the force field
				/// enough for weapons to work.
				/// </summary>
				public static readonly string[] TOKEN_ACTIVATE_TERRATOR = new string[]
				{
					"Great, the <b>10th token</b> is collected. Let's get it aboard the ship.",
					"Great, the <b>10th token</b> is collected. Let's get it aboard the ship.",
					"The <b>10th token</b> should weaken the force field around the \"Something\" enough that our <b>weapons</b> will have a chance at damaging it. I need to extract the code once it's back on board.",
					"Great, the <b>10th token</b> is collected. Let's get it aboard the ship."
				};

				/// <summary>
				/// Same four-planet order: index 0 (Aura) names no planet, while 1, 2 and 3 name
				/// Lelantos, Tartarus and Aura as the next planet. This matches the chain traced in
				/// TOKEN_FIRST_TIME.
				/// </summary>
				public static readonly string[] PLANET_UNLOCKED = new string[]
				{
					"That creature had the final token for unlocking the teleporter to the next planet.",
					"That creature had the final token for unlocking the teleporter to the next planet \"Lelantos\".",
					"That creature had the final token for unlocking the teleporter to the next planet \"Tartarus\".",
					"That creature had the final token for unlocking the teleporter to the next planet \"Aura\"."
				};
			}

			public static partial class AI_FULL_SCREEN
			{
				/// <summary>
				/// Each conversation class has the same three arrays. PANELS[p] is the screen shown
				/// for line group TEXT[p], and PIRATE[p][k] is a flag for line TEXT[p][k]; going by
				/// the text, true marks lines spoken by the pirate. In every class in this file,
				/// TEXT has one group per PANELS entry, and each PIRATE group has the same length
				/// as its TEXT group. Any new line needs a matching flag to keep that true.
				/// </summary>
				public static class TUTORIAL_00
				{
					/// <summary>
					/// A single panel on the MAIN screen, so TEXT and PIRATE each have exactly one
					/// group.
					/// </summary>
					public static readonly int[] PANELS =
						new int[] {(int) AIFullScreen.Screens.MAIN};
					/// <summary>
					/// Two lines from the ship AI. The second names the on-screen "Teleport to
					/// Metis" button, with its quotes escaped so they show.
					/// </summary>
					public static readonly string[][] TEXT =
						new string[][]
					{
						new string[] {
							"Some <b>resources</b> are not known to me yet, but I will make sure to update this <b>data</b> once they are found.",
							"Metis is the only planet I currently have access to, so it is unlocked. Let's teleport there by pressing the <b>\"Teleport to Metis\"</b> button."
						}
					};
					/// <summary>
					/// Two false flags, one for each line of TEXT[0]; neither line is the pirate's.
					/// </summary>
					public static readonly bool[][] PIRATE =
						new bool[][]
					{
						new bool[] {
							false,
							false
						}
					};
				}

				public static class TUTORIAL_01
				{
					/// <summary>
					/// Shown on the MISSION_CONTROL screen, the only conversation in this file that
					/// uses it.
					/// </summary>
					public static readonly int[] PANELS = new int[] 
						{ (int) AIFullScreen.Screens.MISSION_CONTROL };
					public static readonly string[][] TEXT = 
						new string[][]
					{ new string[]
						{
							"Good, your Alien has found some of the items I need. It's not much but keep going until you have everything I've demanded.",
							"All the <b>ransom items</b> are marked <b>red.</b> Whatever is mined that is not stated on the ransom list I can keep.",
							"The <b>energy shards</b> contain the power I need to be able to <b>build</b> things, but since the pirate has blocked my access to the blueprint database, they are currently of no importance.",
							"What are you waiting around for? Send your Aliens back to the planet and find my ransom items!"
						}
					};
					/// <summary>
					/// The flags {true, false, false, true} mark the first and last lines, the
					/// pirate's demands, and leave the middle two unflagged. Those middle lines are
					/// the ship AI explaining the red ransom marking and the energy shards.
					/// </summary>
					public static readonly bool[][] PIRATE =
						new bool[][]
					{
					new bool[]
					{ true, false, false, true}
					};
				}
				/// <summary>
				/// Shown on the MAIN screen. All four lines belong to the ship AI, which matches
				/// the four false flags below.
				/// </summary>
				public static class TUTORIAL_01_DIED
				{
					public static readonly int[] PANELS = new int[] 
						{ (int) AIFullScreen.Screens.MAIN};
					public static readonly string[][] TEXT = 
						new string[][]
					{ new string[]
					{
							"I don't know what that thing was but taking the token seemed to have angered it.",
							"My scanner indicates that it was protected by a very strong force field. Removing the token from that chest weakened it slightly.",
							"If the Aliens can find enough tokens, then perhaps that force field can be weakened enough for the weapons to damage it.",
							"Let's get back down there, and try to find the last Alien's grave. We need the token and goodies back up here."
						}
					};
					public static readonly bool[][] PIRATE =
						new bool[][]
					{
					new bool[] { false, false, false, false}
					};
				}
				public static class TUTORIAL_02
				{
					/// <summary>
					/// Two panels, NONE then BUILD, so TEXT has two groups. The first group, shown
					/// with no screen, is the pirate's reward; the second, shown on the BUILD
					/// screen, is the ship AI's guidance toward the mining upgrade.
					/// </summary>
					public static readonly int[] PANELS = new int[]
						{ (int) AIFullScreen.Screens.NONE, (int) AIFullScreen.Screens.BUILD };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
								"Ah, there are the items I need. It took you long enough.",
								"As a reward, I will open a limited access to the blueprint database. Perhaps you can use some of the useless items I don't need and get some <b>better equipment</b> for mining."
							},
							new string[]
						{
							"We seem to have access to some good upgrades that would make mining a lot easier.",
							"Let's get the <b>mining upgrade</b> first to speed up the digging.",
							"I have the <b>materials</b> and <b>energy</b> required to assemble this upgrade, so let's build it."
						}
					};
					/// <summary>
					/// Group sizes 2 and 3 match TEXT's groups: the pirate's two lines are both
					/// true, and the AI's three lines are all false.
					/// </summary>
					public static readonly bool[][] PIRATE =
						new bool[][]
						{
						new bool[] { true, true},
						new bool[] { false, false, false}
						};
				}
				public static class TUTORIAL_03
				{
					/// <summary>
					/// A single BUILD-screen group of three AI lines. The last line sends the
					/// player on to the Teleporter screen.
					/// </summary>
					public static readonly int[] PANELS = new int[]
						{ (int) AIFullScreen.Screens.BUILD };
					public static readonly string[][] TEXT = new string[][]
					{ new string[]
					{
							"Great, that should make mining easier.",
							"I've got access to a whole bunch of other <b>equipment</b> and better weapon blueprints, but until my Aliens can find the materials needed for each one, I can't produce them.",
							"Take a look around and then go to the <b>Teleporter</b> screen."
						}
					};
					public static readonly bool[][] PIRATE =
					new bool[][]
					{
					new bool[] { false, false, false }
					};
				}
				public static class TUTORIAL_04
				{
					public static readonly int[] PANELS =
					new int[]
					{ (int) AIFullScreen.Screens.MAIN };
					/// <summary>
					/// The third line contains {0}, a format placeholder for the control that
					/// toggles the Stat screen. Passing the line through string.Format with one
					/// argument fills it; showing it without formatting leaves "{0}" visible. Any
					/// literal brace added to this line would then need doubling as {{ or }}.
					/// </summary>
					public static readonly string[][] TEXT =
					new string[][]
					{ new string[]
						{
							"My Aliens should keep mining the items I need, and continue to solve the <b>puzzle rooms</b> so I can get all of the tokens needed for unlocking the next planet's teleportation network.",
							"I will keep all of the <b>tokens</b> you collect here in the <b>teleporter screen</b> so you can see how many you've found.",
							"If you are curious about your progress, I will keep it logged in the <b>Stat screen</b> that you can toggle by pressing the <b>{0}.</b>"
						}
					};
					public static readonly bool[][] PIRATE =
					new bool[][]
					{
					new bool[] { false, false, false }
					};
				}
				public static class TUTORIAL_05
				{
					/// <summary>
					/// One panel and one line, so each array holds exactly one element.
					/// </summary>
					public static readonly int[] PANELS =
						new int[] { (int) AIFullScreen.Screens.MAIN };
					public static readonly string[][] TEXT =
					new string[][]
					{ new string[]
						{
							"Good Luck my little Aliens and remember to stay vigilant of that huge <b>Something</b> that lives down there..."
						}
					};
					public static readonly bool[][] PIRATE =
					new bool[][]
					{
					new bool[] { false }
					};
				}

				/// <summary>
				/// Five lines. The AI reports the signal and the pirate claims the power source,
				/// and the last line says the signal stays suppressed until the ransom list is
				/// complete. TELEPORTER_SECRET2 and TELEPORTER_SECRET3 reuse the first four lines
				/// from here.
				/// </summary>
				public static class TELEPORTER_SECRET1
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
						{
							"I seem to have picked up a weak signal from a <b>strange teleporter</b> deep in the caves on Aura. I can't quite pinpoint it, but my Aliens should try to find it.",
							"Once on Aura, the <b>teleporter scanner</b> should indicate the direction of the signal.",
							"I have probed the destination of the teleporter, and there seems to be an extremely strong <b>power source</b> there.",
							"I want that power source, so you will have to get it for me.",
							"However, I want the ransom <b>list</b> of items <b>completed</b> first, so I'm suppressing that teleporter signal for now!"
						}
						};
					/// <summary>
					/// Flags {false, false, true, true, true}: the first two lines are the AI's and
					/// the last three the pirate's.
					/// </summary>
					public static readonly bool[][] PIRATE =
					new bool[][]
					{
						new bool[] { false, false, true, true, true }
					};
				}

				/// <summary>
				/// Repeats TELEPORTER_SECRET1 without its fifth line, the suppression notice.
				/// </summary>
				public static class TELEPORTER_SECRET2
				{
					public static readonly int[] PANELS =
						new int[] { (int) AIFullScreen.Screens.NONE };
					/// <summary>
					/// Reads TELEPORTER_SECRET1.TEXT[0][0..3]. Touching TELEPORTER_SECRET1 from
					/// this initializer makes the runtime initialize that class first, so the
					/// values are already set. The references are copied once, so a later write
					/// into TELEPORTER_SECRET1's arrays would not reach this one.
					/// </summary>
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
					{
							TELEPORTER_SECRET1.TEXT[0][0],
							TELEPORTER_SECRET1.TEXT[0][1],
							TELEPORTER_SECRET1.TEXT[0][2],
							TELEPORTER_SECRET1.TEXT[0][3]
						}
					};
					/// <summary>
					/// Copies the first four flags in the same way, giving {false, false, true,
					/// true} from TELEPORTER_SECRET1's {false, false, true, true, true}. This keeps
					/// its length equal to the four lines above.
					/// </summary>
					public static readonly bool[][] PIRATE =
					new bool[][]
					{ new bool[] {
							TELEPORTER_SECRET1.PIRATE[0][0],
							TELEPORTER_SECRET1.PIRATE[0][1],
							TELEPORTER_SECRET1.PIRATE[0][2],
							TELEPORTER_SECRET1.PIRATE[0][3]
						}
					};
				}

				public static class TELEPORTER_SECRET3
				{
					public static readonly int[] PANELS =
						new int[] { (int) AIFullScreen.Screens.NONE };
					/// <summary>
					/// Puts the pirate's completion line in front of TELEPORTER_SECRET1's first
					/// four lines and leaves out the suppression line. The result is five lines.
					/// </summary>
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"Looks like the ransom list is complete now, well done!",
							TELEPORTER_SECRET1.TEXT[0][0],
							TELEPORTER_SECRET1.TEXT[0][1],
							TELEPORTER_SECRET1.TEXT[0][2],
							TELEPORTER_SECRET1.TEXT[0][3]
						}
					};
					/// <summary>
					/// A leading true for the new first line, then the four copied flags, giving
					/// {true, false, false, true, true}. Each flag stays aligned with its line,
					/// because both arrays gain one entry at the front.
					/// </summary>
					public static readonly bool[][] PIRATE =
					new bool[][]
					{ new bool[] {
							true,
							TELEPORTER_SECRET1.PIRATE[0][0],
							TELEPORTER_SECRET1.PIRATE[0][1],
							TELEPORTER_SECRET1.PIRATE[0][2],
							TELEPORTER_SECRET1.PIRATE[0][3]
						}
					};
				}


				public static class COMPLETED_LIST1
				{
					public static readonly int[] PANELS =
						new int[] { (int) AIFullScreen.Screens.NONE };
					/// <summary>
					/// Opens with the same sentence as TELEPORTER_SECRET3's first line. It follows
					/// with the pirate lifting the signal suppression, so both lines are flagged
					/// true.
					/// </summary>
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
					{
							"Looks like the ransom list is complete now, well done!",
							"I'll stop suppressing that strange teleporter signal now, so find it and get me whatever is at that location."
						}
					};
					public static readonly bool[][] PIRATE =
					new bool[][]
					{ new bool[] {
							true,
							true
						}
					};
				}

				public static class COMPLETED_LIST2
				{
					public static readonly int[] PANELS =
						new int[] { (int) AIFullScreen.Screens.NONE };
					/// <summary>
					/// Three pirate lines, all flagged true. Instead of releasing the signal, they
					/// send the player to finish Aura's puzzle rooms.
					/// </summary>
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
					{
							"Looks like the ransom list is complete now, well done!",
							"However, I'm seeing something else down there on Aura. I want to know what it is.",
							"Your Aliens need to finish off solving those puzzle rooms and report back to me."
						}
					};
					public static readonly bool[][] PIRATE =
					new bool[][]
					{ new bool[] {
							true,
							true,
							true
						}
					};
				}

				public static class UNLOCKED_PLANET_METIS_2
				{
					/// <summary>
					/// The first of three one-line unlock notices, each from the AI, flagged false
					/// and naming the next planet. This one runs from Metis to Tartarus, the same
					/// chain that TOKEN_FIRST_TIME follows.
					/// </summary>
					public static readonly int[] PANELS = new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT = new string[][]
					{ new string[]
					{ "Excellent, with the final token found from Metis we now have access to the next planet, <b>Tartarus.</b> Let's get down there and find more loot!" } };
					public static readonly bool[][] PIRATE =
					new bool[][]
					{ new bool[] { false } };
				}

				public static class UNLOCKED_PLANET_TARTARUS_2
				{
					/// <summary>
					/// Tartarus leads to Lelantos, with the same one-line, one-false-flag shape.
					/// </summary>
					public static readonly int[] PANELS = new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT = new string[][]
					{ new string[]
					{ "Excellent, with the final token found from Tartarus we now have access to the next planet, <b>Lelantos.</b> Let's get down there and find more loot!" } };
					public static readonly bool[][] PIRATE =
					new bool[][]
					{ new bool[] { false } };
				}

				public static class UNLOCKED_PLANET_LELANTOS_2
				{
					/// <summary>
					/// Lelantos leads to Aura, which the line calls the last planet in the system.
					/// </summary>
					public static readonly int[] PANELS = new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT = new string[][]
					{ new string[]
					{ "Excellent, with the final token found from Lelantos we now have <b>access to</b> the last planet in this system, <b>Aura.</b> Let's get down there and find more loot!" } };
					public static readonly bool[][] PIRATE =
					new bool[][]
					{ new bool[] { false } };
				}

				/// <summary>
				/// A single line flagged true, shown with no screen, like every conversation from
				/// TELEPORTER_SECRET1 to the end of this file.
				/// </summary>
				public static class GET_WOWIUM
				{
					public static readonly int[] PANELS =
						new int[] { (int) AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
					{
							""
						}
					};
					public static readonly bool[][] PIRATE =
					new bool[][]
					{ new bool[] {
							true
						}
					};
				}

				public static class GOT_WOWIUM
				{
					public static readonly int[] PANELS =
						new int[] { (int) AIFullScreen.Screens.NONE };
					/// <summary>
					/// Two lines: the AI names Wowium first, then the pirate reacts. The flags are
					/// {false, true} in that order.
					/// </summary>
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
					{
							"Oh my, that object from the chest is <b>Wowium,</b> a fabled power source that can supply infinite energy! It seems rather unstable though, but I think the tokens we've collected are starting to stabilize it.",
							"Oh wow! Is that... what I think it is? <b>Wowium...</b> I never thought in a million years I'd get my hands on that!"
						}
					};
					public static readonly bool[][] PIRATE =
					new bool[][]
					{ new bool[] {
							false,
							true
						}
					};
				}

				/// <summary>
				/// One of four per-planet warnings with the same shape: one line, one false flag
				/// and no panel. The other three describe a large mass around the teleporters.
				/// </summary>
				public static class TERRATOR_WARNING_AURA
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							""
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							false
							}
						};
				}
				public static class TERRATOR_WARNING_TARTARUS
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					/// <summary>
					/// The Tartarus warning, which refers back to an earlier disturbance ("once
					/// again").
					/// </summary>
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"My sensors are picking up a <b>major disturbance</b> around the teleporters down there once again, my Alien needs to be careful!"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							false
							}
						};
				}

				public static class TERRATOR_WARNING_METIS
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					/// <summary>
					/// The Metis warning, which ties the mass to entering the 10th token's code.
					/// </summary>
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"My Alien needs to be careful down there, my sensors pick up a <b>huge mass</b> around the teleporters since I entered the code from the 10th token."
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							false
							}
						};
				}
				public static class TERRATOR_WARNING_LELANTOS
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					/// <summary>
					/// The Lelantos warning, which ties the new mass to the last token.
					/// </summary>
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"It seems that last token has triggered <b>another big mass</b> around the teleporters down there. My Alien needs to prepare for battle!"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							false
							}
						};
				}

				public static class RANSOM_NEARLY_COMPLETE_1
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					/// <summary>
					/// The first of two ransom progress nags from the pirate, sent when the list is
					/// past half done; its flag is true.
					/// </summary>
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"Over halfway there, but you still have a lot of items to get for me!"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				public static class RANSOM_NEARLY_COMPLETE_2
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					/// <summary>
					/// The second progress nag, for when little of the ransom list is left.
					/// </summary>
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"Not much left to complete on my ransom list, hurry up finding those last items!"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}

				public static class GET_GOOD
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					/// <summary>
					/// A pirate line flagged true that pushes the player toward upgrades after
					/// frequent deaths.
					/// </summary>
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"Get good! Your silly blobs dying so often slows down the rate of delivering my ransom to me, they need <b>better upgrades!</b>"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				/// <summary>
				/// The first of four per-planet GOT_TOKEN_10 classes, each one line with a false
				/// flag.
				/// </summary>
				public static class GOT_TOKEN_10_AURA
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							""
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							false
							}
						};
				}
				public static class GOT_TOKEN_10_TARTARUS
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					/// <summary>
					/// The Tartarus, Metis and Lelantos versions of GOT_TOKEN_10 hold the same
					/// sentence, kept as separate literals so each can be changed on its own.
					/// </summary>
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"Great, my Alien has found all the puzzle room tokens for this planet, but I'm still missing the <b>final piece</b> of the code."
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							false
							}
						};
				}
				public static class GOT_TOKEN_10_METIS
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"Great, my Alien has found all the puzzle room tokens for this planet, but I'm still missing the <b>final piece</b> of the code."
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							false
							}
						};
				}
				public static class GOT_TOKEN_10_LELANTOS
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"Great, my Alien has found all the puzzle room tokens for this planet, but I'm still missing the <b>final piece</b> of the code."
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							false
							}
						};
				}

				public static class GIVE_FOSSIL_ANIMAL
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					/// <summary>
					/// A pirate prompt for the first fossilized animal. PIRATE_NAG_METIS_03 is the
					/// matching line for when one is delivered.
					/// </summary>
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"You haven't provided me with any <b>fossilized animal</b> yet, I'm getting impatient. Find the bits needed to complete a whole animal skeleton."
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}

				public static class NOT_TRANSFERING_TO_LIST1
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					/// <summary>
					/// The first of two nags about Aliens returning without ransom items, both
					/// flagged true.
					/// </summary>
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"This blob never seems to have any items from my ransom list with it, what is it doing down there?"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}

				public static class NOT_TRANSFERING_TO_LIST2
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					/// <summary>
					/// The second nag about missing ransom items, worded for the Aliens as a group
					/// rather than a single blob.
					/// </summary>
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"Are you sure your Aliens are looking for the items I need? They seem to have found very few of them. They need to start finding my ransom!"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				/// <summary>
				/// General pirate nags numbered 00 to 05. Every class from here to the end has one
				/// line, one true flag and a NONE panel, so adding a line means adding a true or
				/// false flag beside it.
				/// </summary>
				public static class PIRATE_NAG_00
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"So, your Alien came back to the ship without any ransom? I'm not happy! Send it back down there and find what I need!"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				public static class PIRATE_NAG_01
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"Yet again your silly blob brings me nothing of value... I'm getting impatient!"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				public static class PIRATE_NAG_02
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"Where are my ransom items? Make your blobs stop filling their bags with items that I don't want!"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				public static class PIRATE_NAG_03
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					/// <summary>
					/// Refers to the purple scanner signal that leads to Aura's teleporter, the one
					/// announced in TELEPORTER_SECRET1.
					/// </summary>
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"You need to send down an Alien to Aura and find that teleporter, make it follow the purple scanner signal."
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				public static class PIRATE_NAG_04
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"Why are your Aliens not exploring the new Aura cave, I can still detect something down there?"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				public static class PIRATE_NAG_05
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					/// <summary>
					/// Asks for the ice chest contents, the chest whose shield
					/// TERRATORS_FINAL_KILLED_BOTH describes breaking.
					/// </summary>
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"I want the ice chest contents, bring it to me now!"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				/// <summary>
				/// Metis nags numbered 00 to 04, each naming a Metis resource or artefact in bold.
				/// </summary>
				public static class PIRATE_NAG_METIS_00
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"I need lots more <b>Grittium</b> than that. Get on it!"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				public static class PIRATE_NAG_METIS_01
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"I haven't seen any <b>Misty</b> gems for a while. Are your Aliens looking hard enough?"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				public static class PIRATE_NAG_METIS_02
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"<b>Chests, weapons</b> and <b>bowls</b> are the only Parpuins artefacts I care about from this planet. Tell the blobs to stop filling their backpacks with the wrong ones!"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				public static class PIRATE_NAG_METIS_03
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					/// <summary>
					/// Despite the NAG name, this is the pirate acknowledging a completed
					/// fossilized animal, the follow-up to GIVE_FOSSIL_ANIMAL.
					/// </summary>
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"Finally, your Alien has completed a <b>fossilized animal</b> for me, about time!"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				public static class PIRATE_NAG_METIS_04
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"What do you need all that <b>Netium</b> for? Focus on the items on my list instead."
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				/// <summary>
				/// Tartarus nags numbered 00 to 09, each one pirate line about Tartarus materials,
				/// fossils or creatures.
				/// </summary>
				public static class PIRATE_NAG_TARTARUS_00
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"Your Alien found some <b>Rosium,</b> but I'm going to need a lot more than that!"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				public static class PIRATE_NAG_TARTARUS_01
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"Get me the <b>Oris artefacts</b> I need, not some useless statues."
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				public static class PIRATE_NAG_TARTARUS_02
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"I know it is hot and hostile on this planet, but could you <b>upgrade</b> something to prevent your Aliens from dying so often?"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				public static class PIRATE_NAG_TARTARUS_03
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					/// <summary>
					/// Waits on another complete Hingle Bingle fossil. PIRATE_NAG_TARTARUS_08 asks
					/// for the same bones by name.
					/// </summary>
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"Still waiting for the other <b>Hingle Bingle</b> complete fossil and it is taking too long!"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				public static class PIRATE_NAG_TARTARUS_04
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"Your Aliens are doing well, keep bringing me more <b>Battium.</b>"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				public static class PIRATE_NAG_TARTARUS_05
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"Stop bringing me back that cheap Nightom mineral and focus on getting me my <b>Aspium</b> instead!"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				public static class PIRATE_NAG_TARTARUS_06
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"<b>Rosium</b> is such a stinker of a gas, but I need it so keep getting me more."
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				public static class PIRATE_NAG_TARTARUS_07
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"I see the Alien collected some <b>Hellium.</b> Though the name of that mineral speaks to me on a personal level, I don't require any of it right now so stop mining it!"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				public static class PIRATE_NAG_TARTARUS_08
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"It's <b>Hingle Bingle</b> bones I want, not Sky Train bones."
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				public static class PIRATE_NAG_TARTARUS_09
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"Ha ha ha, the <b>Kators</b> down there got some excellent rolling action going on. It's like watching a <b>bowling</b> game where your clumsy Aliens are the pins."
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
				/// <summary>
				/// The only Lelantos nag, same shape as the others: one pirate line flagged true
				/// with a NONE panel.
				/// </summary>
				public static class PIRATE_NAG_LELANTOS_00
				{
					public static readonly int[] PANELS =
						new int[] { (int)AIFullScreen.Screens.NONE };
					public static readonly string[][] TEXT =
						new string[][]
						{ new string[]
							{
							"That is not much <b>Swellom</b> the blobs brought me, I need tons of this mineral so tell them to get to it!"
							}
						};
					public static readonly bool[][] PIRATE =
						new bool[][]
						{ new bool[] {
							true
							}
						};
				}
			}
		}
	}
}
