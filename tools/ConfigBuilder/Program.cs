// Turns the readable config tables under data/Config/ into the protobuf files that the game loads
// from Resources/Config/. Usage (from the repository root): dotnet run --project tools/ConfigBuilder
//
// data/Config/<path>.json becomes Resources/Config/<path>.bytes:
// - ClientProto/<Name>.json: a JSON array of rows of m.<Name> (GuideStoryConfig holds m.StoryConfig
//   rows), written as the List<T> that ProtoBase.LoadPoto reads.
// - SceneConfig/formation.json: one SceneDataProto.BATTLE_FORMATION (BattlePosiTool).
// - SceneConfig/<smallStageID>.json: one SceneDataProto.SCENE_DATA (ExportSceneTool).
// - SkillParticleConfig/SkillParticleConfig.json: one SkillParticleProto.SKILL_PARTICLES.
// Property names are those of the contract classes. A field left out of a row is 0, false or "".
// Also data/EditorConfig/BattleSimulatorData/simulatorData.json becomes
// EditorConfig/BattleSimulatorData/simulatorData.bytes, the battle simulator's camps (SimulatorData.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

// src/m/ConfigReader.cs names this namespace without using it.
namespace UnityEngine { }

static class Program
{
	static readonly JsonSerializerOptions Options = new JsonSerializerOptions
	{
		PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate,
		ReadCommentHandling = JsonCommentHandling.Skip,
		// A misspelt field name fails the build instead of being dropped.
		UnmappedMemberHandling = JsonUnmappedMemberHandling.Disallow,
	};

	static int Main(string[] args)
	{
		string root = args.Length > 0 ? args[0] : FindRoot(Directory.GetCurrentDirectory());
		string src = Path.Combine(root, "data", "Config");
		string dst = Path.Combine(root, "Resources", "Config");
		foreach (string file in Directory.GetFiles(src, "*.json", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
		{
			string rel = Path.ChangeExtension(Path.GetRelativePath(src, file), null).Replace('\\', '/');
			Type type = ContractOf(rel);
			object value = JsonSerializer.Deserialize(File.ReadAllText(file), type, Options);
			IEnumerable rows = value as IEnumerable ?? new[] { value };
			foreach (object row in rows)
			{
				FillEmptyStrings(row);
			}
			string output = Path.Combine(dst, rel + ".bytes");
			Directory.CreateDirectory(Path.GetDirectoryName(output));
			using (FileStream stream = File.Create(output))
			{
				ProtoBuf.Serializer.NonGeneric.Serialize(stream, value);
			}
			Console.WriteLine(rel + ": " + (value is IList list ? list.Count + " rows" : "1 message"));
		}
		SimulatorData.Build(root, Options);
		return 0;
	}

	/// <summary>
	/// The message type that the loader of this path deserializes.
	/// </summary>
	static Type ContractOf(string rel)
	{
		string[] parts = rel.Split('/');
		if (parts[0] == "ClientProto" && parts.Length == 2)
		{
			string row = parts[1] == "GuideStoryConfig" ? "StoryConfig" : parts[1];
			Type rowType = typeof(Program).Assembly.GetType("m." + row) ?? throw new Exception("no row class m." + row + " for " + rel);
			return typeof(List<>).MakeGenericType(rowType);
		}
		if (rel == "SceneConfig/formation")
		{
			return typeof(SceneDataProto.BATTLE_FORMATION);
		}
		if (parts[0] == "SceneConfig" && parts.Length == 2 && parts[1].All(char.IsDigit))
		{
			return typeof(SceneDataProto.SCENE_DATA);
		}
		if (rel == "SkillParticleConfig/SkillParticleConfig")
		{
			return typeof(SkillParticleProto.SKILL_PARTICLES);
		}
		throw new Exception("no loader reads " + rel);
	}

	/// <summary>
	/// The row classes mark every field required and the loaders split their strings, so a string
	/// left out of the JSON is written as "" rather than null.
	/// </summary>
	static void FillEmptyStrings(object row)
	{
		foreach (var property in row.GetType().GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanWrite))
		{
			if (property.GetValue(row) == null)
			{
				property.SetValue(row, string.Empty);
			}
		}
	}

	static string FindRoot(string dir)
	{
		for (string d = dir; d != null; d = Path.GetDirectoryName(d))
		{
			if (Directory.Exists(Path.Combine(d, "data", "Config")))
			{
				return d;
			}
		}
		throw new Exception("data/Config not found above " + dir);
	}
}
