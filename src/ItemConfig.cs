/*
 * Loads the ItemConfig table into a static dictionary keyed by item ID, copying each row's name,
 * description, icon and price into an ITEM. Init should run once; a repeated call or a duplicate
 * ID makes Dictionary.Add throw.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// 物品配置类
/// </summary>
public class ItemConfig : ProtoBase
{
	public static Dictionary<int, ITEM> ItemDict = new Dictionary<int, ITEM>();

	public ItemConfig() { }
	public static void Init()
	{
		ReadData();
	}

	private static void ReadData()
	{
		List<m.ItemConfig> list = LoadPoto<m.ItemConfig>(@"ItemConfig");
		for(int i=0; i<list.Count; ++i)
		{
			ITEM p = new ITEM(list[i]);
			ItemDict.Add(p.ID, p);
		}
	}

	/// <summary>
	/// 基础道具数据
	/// </summary>
	public class ITEM
	{
		public int ID;
        public string Name;
        public string Description;
		public string Icon;
		public int Price;
		
		/// <summary>
		/// Plain field copy with no parsing or validation.
		/// </summary>
		public ITEM(m.ItemConfig item)
		{
			ID = item.ID;
			Name = item.Name;
			Description = item.Description;
			Icon = item.Icon;
			Price = item.Price;
		}
	};
}
