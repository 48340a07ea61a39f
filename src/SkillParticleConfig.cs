/*
 * Loads visual-effect settings for skills from one protobuf message under
 * Resources/Config/SkillParticleConfig, without going through ProtoBase. Each proto record becomes
 * a local SKILL_PARTICLE keyed by skill ID in SkillParticleDict. A SKILL_PARTICLE holds effects
 * played on animation key frames and on hits, grouped hit-point indices, and one projectile effect
 * with its speed settings.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using ProtoBuf;
using SkillParticleProto;

/// <summary>
/// 技能特效配置信息
/// </summary>
public class SkillParticleConfig
{
    public static Dictionary<int, SKILL_PARTICLE> SkillParticleDict = new Dictionary<int, SKILL_PARTICLE>();

    public static void Init()
    {
        ReadData();
    }

    private static void ReadData()
    {
        SKILL_PARTICLES particleinfo = new SKILL_PARTICLES();
        // If the asset is absent, nothing is logged and the loop below iterates the freshly
        // constructed SKILL_PARTICLES instead of deserialized data.
        TextAsset protoBytes = (TextAsset)Resources.Load("Config/SkillParticleConfig/SkillParticleConfig");
        if (protoBytes != null)
        {
            MemoryStream stream = new MemoryStream(protoBytes.bytes);
            particleinfo = Serializer.Deserialize<SKILL_PARTICLES>(stream);
        }

        for (int i = 0; i < particleinfo.ParticleList.Count; i++)
        {
            SKILL_PARTICLE data = new SKILL_PARTICLE(particleinfo.ParticleList[i]);
            // Keyed by skill ID with Add, so two records for the same skill throw.
            SkillParticleDict.Add(data.skillID, data);
        }
    }

    public class PARTICLE_DATA
    {
        /// <summary>
        /// 特效名字
        /// </summary>
        public string particle;

        /// <summary>
        /// 特效开始时间
        /// </summary>
        public float time;

        /// <summary>
        /// 特效持续时间
        /// </summary>
        public float duration;

        /// <summary>
        /// 挂件位置
        /// </summary>
        public string socketName = string.Empty;

        /// <summary>
        /// 特效偏移
        /// </summary>
        public Vector3 offset;

        /// <summary>
        /// 绑定特效到对象
        /// </summary>
        public bool attach;

        /// <summary>
        /// 是否持续抖动
        /// </summary>
        public bool tremble;

        /// <summary>
        /// 个数
        /// </summary>
        public float scope;

        /// <summary>
        /// 间隔时间
        /// </summary>
        public float interval;

        /// <summary>
        /// 上次播放时间
        /// </summary>
        public float lastTime;
    }

    public class SKILL_PARTICLE
    {
        /// <summary>
        /// 技能ID
        /// </summary>
        public int skillID;

        /// <summary>
        /// 动作关键帧播放特效
        /// </summary>
        public List<PARTICLE_DATA> ActionParticleList;

        /// <summary>
        /// 命中结果播放特效
        /// </summary>
        public List<PARTICLE_DATA> HitParticleList;

        /// <summary>
        /// 技能命中下标列表
        /// </summary>
        public List<List<int>> HitPointList;

        /// <summary>
        /// 飞行特效
        /// </summary>
        public PARTICLE_DATA Orbs;

        /// <summary>
        /// 飞行特效命中特效挂件节点
        /// </summary>
        public string OrbsHitSocket;

        /// <summary>
        /// 初速度
        /// </summary>
        public float InitVelocity = 20;

        /// <summary>
        /// 加速度
        /// </summary>
        public float Acceleration = 20;

        /// <summary>
        /// 最高速度
        /// </summary>
        public float MaxVelocity = 40;

        /// <summary>
        /// Copies one proto record into local form. Each effect entry goes through Proto2Local, and
        /// the hit-point groups are reduced to plain integer lists by HitPointParse.
        /// </summary>
        public SKILL_PARTICLE(SkillParticleProto.SKILL_PARTICLE sp)
        {
            skillID = sp.ID;
            ActionParticleList = new List<PARTICLE_DATA>();
            HitParticleList = new List<PARTICLE_DATA>();
            for (int i = 0; i < sp.ActionParticleList.Count; i++)
            {
                ActionParticleList.Add(Proto2Local(sp.ActionParticleList[i]));
            }
            for (int i = 0; i < sp.HitParticleList.Count; i++)
            {
                HitParticleList.Add(Proto2Local(sp.HitParticleList[i]));
            }
            HitPointList = HitPointParse(sp.HitPointList);
            // Orbs is converted the same way as the list entries, giving one projectile effect per
            // skill.
            Orbs = Proto2Local(sp.Orbs);
            OrbsHitSocket = sp.OrbsHitSocket;
            // These three assignments override the field initializers, so the stored proto values
            // win, zero included.
            InitVelocity = sp.InitVelocity;
            Acceleration = sp.Acceleration;
            MaxVelocity = sp.MaxVelocity;
        }

        private PARTICLE_DATA Proto2Local(SkillParticleProto.PARTICLE_DATA pd)
        {
            // Field-by-field copy; the three offset parts become a Vector3 as stored, with no
            // scaling.
            PARTICLE_DATA local = new PARTICLE_DATA
            {
                particle = pd.partile,
                time = pd.time,
                duration = pd.duration,
                socketName = pd.socketName,
                offset = new Vector3(pd.offset_x, pd.offset_y, pd.offset_z),
                attach = pd.attach,
                tremble = pd.tremble,
                scope = pd.scope,
                interval = pd.interval,
                lastTime = pd.lastTime,
            };

            return local;
        }

        private List<List<int>> HitPointParse(List<HIT_POINT> list)
        {
            List<List<int>> pointList = new List<List<int>>();
            for (int i = 0; i < list.Count; i++)
            {
                HIT_POINT hit = list[i];
                // Null entries and entries with no indices are dropped, so later groups move up:
                // [[2,5], null, [], [7]] becomes [[2,5],[7]], putting the fourth record's group at
                // index 1. Each group is copied into a new list rather than sharing the proto's
                // list.
                if (hit != null)
                {
                    List<int> temp = new List<int>();
                    for (int j = 0; j < hit.HitPint.Count; j++)
                    {
                        temp.Add(hit.HitPint[j]);
                    }
                    if (temp.Count > 0)
                    {
                        pointList.Add(temp);
                    }
                }
            }

            return pointList;
        }
    }
}
