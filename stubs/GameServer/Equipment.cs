// Stand-in for the game server's equipment requests: equipping a weapon (it takes the slot of its
// equipment type from the weapon that held it) and training one (its level goes up by the steps
// asked, for the gold the equipment level table prices them at; what its Ability unlocks at a level
// passed is added to the character's abilities). Weapons are named by config id.
using System.Reflection;
using lanmetia;
using ProjectL;

namespace GameServer
{
    public partial class Handlers
    {
        // EQUIP_ABILITY_TYPE (1 to 13) -> the WeaponAbilityProto field that keeps it, as
        // ClientClass.S2C_Build_WeaponAbility pairs them.
        private static readonly string[] AbilityFields = { "", "atk", "mig", "agi", "def", "com", "luk", "friend_limit",
            "bag_limit", "stamina_limit", "remove_comrade_limit", "card_exp", "box_gold", "box_crystal" };

        // IntValueProto weapon id -> WEAPON_EQUIP with the same id.
        [Request(ProtoID.C2S_WEAPON_EQUIP)]
        private void WeaponEquip(Connection c, ProtoMessage msg)
        {
            int id = Read<IntValueProto>(msg).value;
            WeaponProto weapon = c.Account.player.weapons.weapons.Find(w => w.id == id);
            if (weapon == null)
            {
                return;
            }
            int type = mConfigs.EquipTypes[id];
            foreach (WeaponProto other in c.Account.player.weapons.weapons)
            {
                if (other.equipped && mConfigs.EquipTypes[other.id] == type)
                {
                    other.equipped = false;
                }
            }
            weapon.equipped = true;
            c.Send(NetDataType.S2C_WEAPON_EQUIP, new IntValueProto { value = id });
        }

        // WeaponStrengthenRequestProto (weapon id, steps) -> HUMAN_GOLD_CHANGE with the gold left,
        // then WEAPON_STRENGTHEN with the new level, then WEAPON_ABILITY_CHANGE (type, value) with
        // what the levels passed unlock, when they unlock any.
        [Request(ProtoID.C2S_WEAPON_STRENGTHEN_REQUEST)]
        private void WeaponStrengthen(Connection c, ProtoMessage msg)
        {
            WeaponStrengthenRequestProto request = Read<WeaponStrengthenRequestProto>(msg);
            EnterGameCharProto player = c.Account.player;
            WeaponProto weapon = player.weapons.weapons.Find(w => w.id == request.weaponId);
            if (weapon == null)
            {
                return;
            }
            WeaponAbilityChangeProto change = new WeaponAbilityChangeProto();
            for (int i = 0; i < request.levelupTime; i++)
            {
                player.gold -= mConfigs.EquipTrainGold[weapon.lv];
                weapon.lv++;
                foreach (EquipConfig.EQUIP_ABILITY ability in mConfigs.EquipAbilities[weapon.id].FindAll(a => a.Level == weapon.lv))
                {
                    change.changes.Add(new IntIntProto { intValue1 = (int)ability.Ability, intValue2 = ability.Value });
                    PropertyInfo field = typeof(WeaponAbilityProto).GetProperty(AbilityFields[(int)ability.Ability]);
                    field.SetValue(player.weapons.attributeAbility, (int)field.GetValue(player.weapons.attributeAbility) + ability.Value);
                }
            }
            c.Send(NetDataType.S2C_HUMAN_GOLD_CHANGE, new LongValueProto { value = player.gold });
            c.Send(NetDataType.S2C_WEAPON_STRENGTHEN, new WeaponLevelExperienceProto { weaponId = weapon.id, level = weapon.lv });
            if (change.changes.Count > 0)
            {
                c.Send(NetDataType.S2C_WEAPON_ABILITY_CHANGE, change);
            }
        }
    }
}
