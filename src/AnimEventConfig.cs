/*
 * Loads animation event tables once at startup and serves them by model name, or by equipment ID
 * and gender. Init calls ReadData, which turns each loaded config row into a HERO_ANIM_EVENT or
 * MASTER_ANIM_EVENT. Each of those constructors parses the row's event string, and ReadData files
 * the result into the static nested dictionaries. GetHeroAnimEvent and GetMasterAnimEvent read
 * those same dictionaries and write default entries back into them, so lookups can add entries to
 * the shared tables.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using m;
using UnityEngine;

public class AnimEventConfig : ProtoBase
{
	/// <summary>
	/// The outer key is the model name and the inner key is the animation name; ReadData fills it
	/// and GetHeroAnimEvent extends it.
	/// </summary>
	public static Dictionary<string, Dictionary<string, AnimEventConfig.HERO_ANIM_EVENT>> HeroAnimEventDict = new Dictionary<string, Dictionary<string, AnimEventConfig.HERO_ANIM_EVENT>>();

	/// <summary>
	/// The outer key is the row ID, which GetMasterAnimEvent receives as equipID; each row goes
	/// here or into Female_MasterAnimEventDict according to its IsMale flag.
	/// </summary>
	public static Dictionary<int, Dictionary<string, AnimEventConfig.MASTER_ANIM_EVENT>> Male_MasterAnimEventDict = new Dictionary<int, Dictionary<string, AnimEventConfig.MASTER_ANIM_EVENT>>();

	public static Dictionary<int, Dictionary<string, AnimEventConfig.MASTER_ANIM_EVENT>> Female_MasterAnimEventDict = new Dictionary<int, Dictionary<string, AnimEventConfig.MASTER_ANIM_EVENT>>();

	/// <summary>
	/// Must run once before either getter is used: the dictionaries are never cleared, so a second
	/// call reaches Add on existing keys and throws ArgumentException.
	/// </summary>
	public static void Init()
	{
		AnimEventConfig.ReadData();
	}

	private static void ReadData()
	{
		List<m.HeroAnimEventConfig> list = ProtoBase.LoadPoto<m.HeroAnimEventConfig>("HeroAnimEventConfig");
		for (int i = 0; i < list.Count; i++)
		{
			m.HeroAnimEventConfig proto = list[i];
			// Rows are grouped by ModelName; a repeated AnimName under the same model throws on
			// Add, so each (ModelName, AnimName) pair in the config must be unique.
			if (AnimEventConfig.HeroAnimEventDict.ContainsKey(proto.ModelName))
			{
				AnimEventConfig.HeroAnimEventDict[proto.ModelName].Add(proto.AnimName, new AnimEventConfig.HERO_ANIM_EVENT(proto));
			}
			else
			{
				Dictionary<string, AnimEventConfig.HERO_ANIM_EVENT> dictionary = new Dictionary<string, AnimEventConfig.HERO_ANIM_EVENT>();
				AnimEventConfig.HeroAnimEventDict.Add(proto.ModelName, dictionary);
				dictionary.Add(proto.AnimName, new AnimEventConfig.HERO_ANIM_EVENT(proto));
			}
		}
		List<m.MasterAnimEventConfig> list2 = ProtoBase.LoadPoto<m.MasterAnimEventConfig>("MasterAnimEventConfig");
		for (int j = 0; j < list2.Count; j++)
		{
			AnimEventConfig.MASTER_ANIM_EVENT master_ANIM_EVENT = new AnimEventConfig.MASTER_ANIM_EVENT(list2[j]);
			// The parsed IsMale flag picks the table, so the same ID may appear once in each
			// table; within one table each (ID, AnimName) pair must be unique or Add throws.
			Dictionary<int, Dictionary<string, AnimEventConfig.MASTER_ANIM_EVENT>> dictionary2 = master_ANIM_EVENT.IsMale ? AnimEventConfig.Male_MasterAnimEventDict : AnimEventConfig.Female_MasterAnimEventDict;
			if (dictionary2.ContainsKey(master_ANIM_EVENT.ID))
			{
				dictionary2[master_ANIM_EVENT.ID].Add(master_ANIM_EVENT.AnimName, master_ANIM_EVENT);
			}
			else
			{
				Dictionary<string, AnimEventConfig.MASTER_ANIM_EVENT> dictionary3 = new Dictionary<string, AnimEventConfig.MASTER_ANIM_EVENT>();
				dictionary2.Add(master_ANIM_EVENT.ID, dictionary3);
				dictionary3.Add(master_ANIM_EVENT.AnimName, master_ANIM_EVENT);
			}
		}
	}

	/// <summary>
	/// Never returns null. It returns the stored dictionary itself, so defaults added here and any
	/// changes a caller makes persist for later calls. A null modelName throws from ContainsKey.
	/// </summary>
	public static Dictionary<string, AnimEventConfig.HERO_ANIM_EVENT> GetHeroAnimEvent(string modelName)
	{
		Dictionary<string, AnimEventConfig.HERO_ANIM_EVENT> dictionary;
		if (AnimEventConfig.HeroAnimEventDict.ContainsKey(modelName))
		{
			dictionary = AnimEventConfig.HeroAnimEventDict[modelName];
			// Whichever of Attack1, Attack2 and Skill1 the config lacks gets one default event
			// with index 0, float 0.5 and event ID 1, which is what a config string "0.5,1" would
			// parse to; configured entries are left untouched.
			if (!dictionary.ContainsKey("Attack1"))
			{
				AnimEventConfig.HERO_ANIM_EVENT hero_ANIM_EVENT = new AnimEventConfig.HERO_ANIM_EVENT(modelName, "Attack1");
				hero_ANIM_EVENT.EventList.Add(new ANIM_EVENT(0, 0.5f, 1));
				dictionary.Add("Attack1", hero_ANIM_EVENT);
			}
			if (!dictionary.ContainsKey("Attack2"))
			{
				AnimEventConfig.HERO_ANIM_EVENT hero_ANIM_EVENT2 = new AnimEventConfig.HERO_ANIM_EVENT(modelName, "Attack2");
				hero_ANIM_EVENT2.EventList.Add(new ANIM_EVENT(0, 0.5f, 1));
				dictionary.Add("Attack2", hero_ANIM_EVENT2);
			}
			if (!dictionary.ContainsKey("Skill1"))
			{
				AnimEventConfig.HERO_ANIM_EVENT hero_ANIM_EVENT3 = new AnimEventConfig.HERO_ANIM_EVENT(modelName, "Skill1");
				hero_ANIM_EVENT3.EventList.Add(new ANIM_EVENT(0, 0.5f, 1));
				dictionary.Add("Skill1", hero_ANIM_EVENT3);
			}
		}
		else
		{
			// An unknown model gets all three defaults and is stored, so the next call takes the
			// branch above and finds nothing to add.
			dictionary = new Dictionary<string, AnimEventConfig.HERO_ANIM_EVENT>();
			AnimEventConfig.HERO_ANIM_EVENT hero_ANIM_EVENT4 = new AnimEventConfig.HERO_ANIM_EVENT(modelName, "Attack1");
			hero_ANIM_EVENT4.EventList.Add(new ANIM_EVENT(0, 0.5f, 1));
			dictionary.Add("Attack1", hero_ANIM_EVENT4);
			AnimEventConfig.HERO_ANIM_EVENT hero_ANIM_EVENT5 = new AnimEventConfig.HERO_ANIM_EVENT(modelName, "Attack2");
			hero_ANIM_EVENT5.EventList.Add(new ANIM_EVENT(0, 0.5f, 1));
			dictionary.Add("Attack2", hero_ANIM_EVENT5);
			AnimEventConfig.HERO_ANIM_EVENT hero_ANIM_EVENT6 = new AnimEventConfig.HERO_ANIM_EVENT(modelName, "Skill1");
			hero_ANIM_EVENT6.EventList.Add(new ANIM_EVENT(0, 0.5f, 1));
			dictionary.Add("Skill1", hero_ANIM_EVENT6);
			AnimEventConfig.HeroAnimEventDict.Add(modelName, dictionary);
		}
		return dictionary;
	}

	/// <summary>
	/// Follows the same fill-in scheme as GetHeroAnimEvent, but looks up equipID in the table
	/// chosen by isMale, and its default keys are lowercase skill1, skill2 and skill3; keys are
	/// case-sensitive, so a Skill1 entry would not count.
	/// </summary>
	public static Dictionary<string, AnimEventConfig.MASTER_ANIM_EVENT> GetMasterAnimEvent(int equipID, bool isMale)
	{
		Dictionary<string, AnimEventConfig.MASTER_ANIM_EVENT> dictionary;
		Dictionary<int, Dictionary<string, AnimEventConfig.MASTER_ANIM_EVENT>> dictionary2 = isMale ? AnimEventConfig.Male_MasterAnimEventDict : AnimEventConfig.Female_MasterAnimEventDict;
		if (dictionary2.ContainsKey(equipID))
		{
			dictionary = dictionary2[equipID];
			if (!dictionary.ContainsKey("skill1"))
			{
				AnimEventConfig.MASTER_ANIM_EVENT master_ANIM_EVENT = new AnimEventConfig.MASTER_ANIM_EVENT(equipID, isMale, "skill1");
				master_ANIM_EVENT.EventList.Add(new ANIM_EVENT(0, 0.5f, 1));
				dictionary.Add("skill1", master_ANIM_EVENT);
			}
			if (!dictionary.ContainsKey("skill2"))
			{
				AnimEventConfig.MASTER_ANIM_EVENT master_ANIM_EVENT2 = new AnimEventConfig.MASTER_ANIM_EVENT(equipID, isMale, "skill2");
				master_ANIM_EVENT2.EventList.Add(new ANIM_EVENT(0, 0.5f, 1));
				dictionary.Add("skill2", master_ANIM_EVENT2);
			}
			if (!dictionary.ContainsKey("skill3"))
			{
				AnimEventConfig.MASTER_ANIM_EVENT master_ANIM_EVENT3 = new AnimEventConfig.MASTER_ANIM_EVENT(equipID, isMale, "skill3");
				master_ANIM_EVENT3.EventList.Add(new ANIM_EVENT(0, 0.5f, 1));
				dictionary.Add("skill3", master_ANIM_EVENT3);
			}
		}
		else
		{
			dictionary = new Dictionary<string, AnimEventConfig.MASTER_ANIM_EVENT>();
			AnimEventConfig.MASTER_ANIM_EVENT master_ANIM_EVENT4 = new AnimEventConfig.MASTER_ANIM_EVENT(equipID, isMale, "skill1");
			master_ANIM_EVENT4.EventList.Add(new ANIM_EVENT(0, 0.5f, 1));
			dictionary.Add("skill1", master_ANIM_EVENT4);
			AnimEventConfig.MASTER_ANIM_EVENT master_ANIM_EVENT5 = new AnimEventConfig.MASTER_ANIM_EVENT(equipID, isMale, "skill2");
			master_ANIM_EVENT5.EventList.Add(new ANIM_EVENT(0, 0.5f, 1));
			dictionary.Add("skill2", master_ANIM_EVENT5);
			AnimEventConfig.MASTER_ANIM_EVENT master_ANIM_EVENT6 = new AnimEventConfig.MASTER_ANIM_EVENT(equipID, isMale, "skill3");
			master_ANIM_EVENT6.EventList.Add(new ANIM_EVENT(0, 0.5f, 1));
			dictionary.Add("skill3", master_ANIM_EVENT6);
			dictionary2.Add(equipID, dictionary);
		}
		return dictionary;
	}

	/// <summary>
	/// Holds one animation's events for a hero model, built either from a config row or empty to
	/// receive the defaults.
	/// </summary>
	public class HERO_ANIM_EVENT
	{
		public string ModelName;

		public string AnimName;

		public List<ANIM_EVENT> EventList;

		public HERO_ANIM_EVENT(m.HeroAnimEventConfig config)
		{
			this.EventList = new List<ANIM_EVENT>();
			this.ModelName = config.ModelName;
			this.AnimName = config.AnimName;
			// Event holds '|'-separated pairs of "float,eventID". For "0.3,2|0.8,5" the list
			// becomes (0, 0.3, 2) and (1, 0.8, 5). Each index is the list count at insert time, so
			// a skipped bad pair leaves no gap.
			string[] array = config.Event.Split(new char[]
			{
				'|'
			});
			for (int i = 0; i < array.Length; i++)
			{
				string[] array2 = array[i].Split(new char[]
				{
					','
				});
				// A segment without exactly one comma is logged and skipped; an empty Event string
				// or a trailing '|' yields an empty segment and therefore one error log.
				if (array2.Length == 2)
				{
					// Invariant culture reads '.' as the decimal point whatever the device locale;
					// a malformed number throws FormatException and aborts the whole load.
					float num = float.Parse(array2[0], CultureInfo.InvariantCulture);
					int event_ID = int.Parse(array2[1]);
					this.EventList.Add(new ANIM_EVENT(this.EventList.Count, num, event_ID));
				}
				else
				{
					UnityEngine.Debug.LogError(this.ModelName + "  " + this.AnimName + "'s event info is Error!!");
				}
			}
		}

		public HERO_ANIM_EVENT(string mn, string an)
		{
			this.ModelName = mn;
			this.AnimName = an;
			this.EventList = new List<ANIM_EVENT>();
		}
	}

	/// <summary>
	/// Parses the same way as HERO_ANIM_EVENT but is keyed by ID and IsMale instead of model name;
	/// its error log names the ID and gender, not the animation.
	/// </summary>
	public class MASTER_ANIM_EVENT
	{
		public int ID;

		public bool IsMale;

		public string AnimName;

		public List<ANIM_EVENT> EventList;

		public MASTER_ANIM_EVENT(m.MasterAnimEventConfig m)
		{
			this.EventList = new List<ANIM_EVENT>();
			this.ID = m.ID;
			this.IsMale = m.IsMale;
			this.AnimName = m.AnimName;
			string[] array = m.Event.Split(new char[]
			{
				'|'
			});
			for (int i = 0; i < array.Length; i++)
			{
				string[] array2 = array[i].Split(new char[]
				{
					','
				});
				if (array2.Length == 2)
				{
					float num = float.Parse(array2[0], CultureInfo.InvariantCulture);
					int event_ID = int.Parse(array2[1]);
					this.EventList.Add(new ANIM_EVENT(this.EventList.Count, num, event_ID));
				}
				else
				{
					UnityEngine.Debug.LogError(string.Concat(new object[]
					{
						this.ID,
						"  ",
						this.IsMale,
						" Master's event info is Error!!"
					}));
				}
			}
		}

		public MASTER_ANIM_EVENT(int id, bool isMale, string an)
		{
			this.ID = id;
			this.IsMale = isMale;
			this.AnimName = an;
			this.EventList = new List<ANIM_EVENT>();
		}
	}
}
