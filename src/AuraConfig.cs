/*
 * Keeps aura definitions in a static table keyed by ID, loaded once by Init and later patched by
 * ReceiveNewData.
 */
using System.Collections.Generic;
using m;

public class AuraConfig : ProtoBase
{
	public static Dictionary<int, AuraConfig.AURA> AuraDict = new Dictionary<int, AuraConfig.AURA>();

	public static void Init()
	{
		AuraConfig.ReadData();
	}

	private static void ReadData()
	{
		// A duplicate ID in the loaded list throws on Add, and so does a second call to Init.
		List<m.AuraConfig> list = ProtoBase.LoadPoto<m.AuraConfig>("AuraConfig");
		for (int i = 0; i < list.Count; i++)
		{
			AuraConfig.AURA aura = new AuraConfig.AURA(list[i]);
			AuraConfig.AuraDict.Add(aura.ID, aura);
		}
	}

	/// <summary>
	/// Null input is ignored. Every incoming ID is removed first and then added back from the new
	/// rows, so existing entries are replaced and IDs absent from the array keep their old values;
	/// an ID listed twice in the array throws on its second Add.
	/// </summary>
	public static void ReceiveNewData(m.AuraConfig[] a_config)
	{
		if (a_config != null)
		{
			for (int i = 0; i < a_config.Length; i++)
			{
				m.AuraConfig auraConfig = a_config[i];
				if (AuraConfig.AuraDict.ContainsKey(auraConfig.ID))
				{
					AuraConfig.AuraDict.Remove(auraConfig.ID);
				}
			}
			for (int j = 0; j < a_config.Length; j++)
			{
				AuraConfig.AURA aura = new AuraConfig.AURA(a_config[j]);
				AuraConfig.AuraDict.Add(aura.ID, aura);
			}
		}
	}

	public class AURA
	{
		public int ID;

		public string Name;

		public string Description;

		public string Icon;

		public PROPERTY_TYPE PropertyType;

		public int PropertyBase;

		public float PropertyPer;

		public AURA(m.AuraConfig a)
		{
			this.ID = a.ID;
			this.Name = a.Name;
			this.Description = a.Description;
			this.Icon = a.Icon;
			this.PropertyType = (PROPERTY_TYPE)a.PropertyType;
			this.PropertyBase = a.PropertyBase;
			this.PropertyPer = a.PropertyPer;
		}
	}
}
