// Stand-in for the game server's copy of the config tables: the few facts the server needs are read
// from the project's own Resources/Config/ClientProto/*.bytes (protobuf-net List<m.Row>, as
// ProtoBase.LoadPoto reads them), not from a copy.
using System.Collections.Generic;
using System.IO;
using ProtoBuf;

namespace GameServer
{
    public class Configs
    {
        // Hero config id -> RealID (the handbook's bit index).
        public readonly Dictionary<int, int> HeroRealIds = new Dictionary<int, int>();
        // Equipment config id -> EQUIP_TYPE (the index into WeaponsProto.equippedIds).
        public readonly Dictionary<int, int> EquipTypes = new Dictionary<int, int>();
        // Equipment config id -> what it unlocks at a level (its Ability, as EquipConfig.EQUIP reads it
        // for the training detail).
        public readonly Dictionary<int, List<EquipConfig.EQUIP_ABILITY>> EquipAbilities = new Dictionary<int, List<EquipConfig.EQUIP_ABILITY>>();
        // Equipment level -> the gold that training a step from it costs (EquipExpConfig's Exp,
        // as UIMain.ET_SetStrengthenButton prices it).
        public readonly Dictionary<int, int> EquipTrainGold = new Dictionary<int, int>();
        // Item config id -> its price in diamonds.
        public readonly Dictionary<int, int> ItemPrices = new Dictionary<int, int>();
        // Hero config id -> its row (star, freeing price); star -> its row (wake times, awakening
        // gold); CARD_STRENGTHEN train type -> its row (price, growth).
        public readonly Dictionary<int, m.HeroConfig> Heroes = new Dictionary<int, m.HeroConfig>();
        public readonly Dictionary<int, m.HeroStarConfig> HeroStars = new Dictionary<int, m.HeroStarConfig>();
        public readonly Dictionary<int, m.HeroTrainConfig> HeroTrains = new Dictionary<int, m.HeroTrainConfig>();

        public Configs(string resources)
        {
            foreach (m.HeroConfig row in Load<m.HeroConfig>(resources, "HeroConfig"))
            {
                HeroRealIds[row.ID] = row.RealID;
                Heroes[row.ID] = row;
            }
            foreach (m.EquipConfig row in Load<m.EquipConfig>(resources, "EquipConfig"))
            {
                EquipTypes[row.ID] = row.Type;
                EquipAbilities[row.ID] = new EquipConfig.EQUIP(row).EquipAbilityList;
            }
            foreach (m.EquipExpConfig row in Load<m.EquipExpConfig>(resources, "EquipExpConfig"))
            {
                EquipTrainGold[row.Level] = row.Exp;
            }
            foreach (m.ItemConfig row in Load<m.ItemConfig>(resources, "ItemConfig"))
            {
                ItemPrices[row.ID] = row.Price;
            }
            foreach (m.HeroStarConfig row in Load<m.HeroStarConfig>(resources, "HeroStarConfig"))
            {
                HeroStars[row.Level] = row;
            }
            foreach (m.HeroTrainConfig row in Load<m.HeroTrainConfig>(resources, "HeroTrainConfig"))
            {
                HeroTrains[row.TrainType] = row;
            }
            // The small stages with their scene's steps (SceneConfig/<stage id>, as
            // ExportSceneTool.ClientReadSceneData reads it), and the stages' awards.
            foreach (m.SmallStageConfig row in Load<m.SmallStageConfig>(resources, "SmallStageConfig"))
            {
                SmallStages[row.ID] = row;
                string scene = Path.Combine(resources, "Config", "SceneConfig", row.ID + ".bytes");
                if (File.Exists(scene))
                {
                    using (FileStream stream = File.OpenRead(scene))
                    {
                        StageSteps[row.ID] = Serializer.Deserialize<SceneDataProto.SCENE_DATA>(stream).stepInfoList.Count;
                    }
                }
            }
            foreach (m.AwardConfig row in Load<m.AwardConfig>(resources, "AwardConfig"))
            {
                Awards[row.ID] = row;
            }
            foreach (m.DailyStageConfig row in Load<m.DailyStageConfig>(resources, "DailyStageConfig"))
            {
                if (!DailyStages.ContainsKey(row.ActivityID))
                {
                    DailyStages[row.ActivityID] = new List<m.DailyStageConfig>();
                }
                DailyStages[row.ActivityID].Add(row);
            }
        }

        // Small stage id -> its row; -> its scene's step count (a block a step); award id -> its row.
        public readonly Dictionary<int, m.SmallStageConfig> SmallStages = new Dictionary<int, m.SmallStageConfig>();
        public readonly Dictionary<int, int> StageSteps = new Dictionary<int, int>();
        public readonly Dictionary<int, m.AwardConfig> Awards = new Dictionary<int, m.AwardConfig>();
        // Daily activity id -> its rows in table order: difficulty 1, 2, ... (as StageConfig reads them).
        public readonly Dictionary<int, List<m.DailyStageConfig>> DailyStages = new Dictionary<int, List<m.DailyStageConfig>>();

        private static List<T> Load<T>(string resources, string table)
        {
            string file = Path.Combine(resources, "Config", "ClientProto", table + ".bytes");
            if (!File.Exists(file))
            {
                Program.Log(file + " is missing");
                return new List<T>();
            }
            using (FileStream stream = File.OpenRead(file))
            {
                return Serializer.Deserialize<List<T>>(stream);
            }
        }
    }
}
