// The battle simulator's saved camps: data/EditorConfig/BattleSimulatorData/simulatorData.json
// becomes EditorConfig/BattleSimulatorData/simulatorData.bytes (Application.dataPath + that path is
// where SimulatorManager reads it). The classes copy SimulatorManager's D_* contracts (a
// MonoBehaviour's nested classes, not compiled here): same names and field numbers.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using ProtoBuf;

static class SimulatorData
{
	/// <summary>
	/// protobuf-net writes a field marked IsRequired even when its value is 0, and a field number
	/// must match SimulatorManager's D_* contract or the saved file is read with the wrong fields.
	/// </summary>
	[ProtoContract]
	public class D_HERO_DATA
	{
		[ProtoMember(1, IsRequired = true)] public int Set { get; set; }
		[ProtoMember(2, IsRequired = true)] public int ItemID { get; set; }
		[ProtoMember(3, IsRequired = true)] public int AwakeTimes { get; set; }
		[ProtoMember(4, IsRequired = true)] public int Level { get; set; }
	}

	[ProtoContract]
	public class D_EQUIP_DATA
	{
		[ProtoMember(1, IsRequired = true)] public int ItemID { get; set; }
		[ProtoMember(2, IsRequired = true)] public int Level { get; set; }
	}

	[ProtoContract]
	public class D_MASTER_DATA
	{
		[ProtoMember(1, IsRequired = true)] public int Level { get; set; }
		[ProtoMember(2, IsRequired = true)] public List<D_EQUIP_DATA> EquipList { get; set; }
	}

	[ProtoContract]
	public class ALL_BATTLE_DATA
	{
		[ProtoMember(1, IsRequired = true)] public D_MASTER_DATA CampAMaster { get; set; }
		[ProtoMember(2, IsRequired = true)] public D_MASTER_DATA CampBMaster { get; set; }
		[ProtoMember(3, IsRequired = true)] public List<D_HERO_DATA> CampAHeroList { get; set; }
		[ProtoMember(4, IsRequired = true)] public List<D_HERO_DATA> CampBHeroList { get; set; }
		/// <summary>
		/// Seed is saved alongside the two camps.
		/// </summary>
		[ProtoMember(5, IsRequired = true)] public int Seed { get; set; }
	}

	public static void Build(string root, JsonSerializerOptions options)
	{
		const string rel = "EditorConfig/BattleSimulatorData/simulatorData";
		string src = Path.Combine(root, "data", rel + ".json");
		// When the JSON is missing, nothing is written and the build still succeeds.
		if (!File.Exists(src)) return;
		// Program's options are used here too, so an unknown property name in the JSON stops the
		// build.
		ALL_BATTLE_DATA data = JsonSerializer.Deserialize<ALL_BATTLE_DATA>(File.ReadAllText(src), options);
		// The output goes under the repository root rather than Resources/Config, which is where
		// SimulatorManager reads it from.
		string output = Path.Combine(root, rel + ".bytes");
		Directory.CreateDirectory(Path.GetDirectoryName(output));
		using (FileStream stream = File.Create(output))
		{
			Serializer.Serialize(stream, data);
		}
		System.Console.WriteLine(rel + ": 1 message");
	}
}
