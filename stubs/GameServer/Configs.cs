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

        public Configs(string resources)
        {
            foreach (m.HeroConfig row in Load<m.HeroConfig>(resources, "HeroConfig"))
            {
                HeroRealIds[row.ID] = row.RealID;
            }
            foreach (m.EquipConfig row in Load<m.EquipConfig>(resources, "EquipConfig"))
            {
                EquipTypes[row.ID] = row.Type;
            }
        }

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
