/*
 * Flies a spawned orb effect toward a socket on a target actor, speeding up each frame up to a
 * cap. On reaching the socket it sends the hit callback and destroys itself. OrbInit must run
 * before Start, which finds the socket from the stored data.
 */
using UnityEngine;

public class SkillOrb : MonoBehaviour
{
    private GameObject Self_GO;
    private Transform Self_TF;

    private int mActionID;
    private SkillParticleConfig.SKILL_PARTICLE ParticleData;
    private SHOW_SKILL_HIT ShowSkillHit;
    private System.Action<int, SHOW_SKILL_HIT> SendShowSkillHitReceive;
    
    /// <summary>目标战士</summary>
    private Transform TargetActor;
    /// <summary>目标战士身上的击打点</summary>
    private Transform TargetTF;
    /// <summary>当前速度值</summary>
    private float CurV;

    void Awake()
    {
        Self_GO = gameObject;
        Self_TF = transform;
    }

    void Start()
    {
        TargetTF = (HelperTools.FindChildTransform(TargetActor, ParticleData.OrbsHitSocket)).transform;
        Self_TF.LookAt(TargetTF);
        CurV = ParticleData.InitVelocity;
    }

    public void OrbInit(int actionID, SkillParticleConfig.SKILL_PARTICLE data, Transform actor, SHOW_SKILL_HIT skillHit, System.Action<int, SHOW_SKILL_HIT> hitBehivour)
    {
        mActionID = actionID;
        ParticleData = data;
        TargetActor = actor;
        ShowSkillHit = skillHit;
        SendShowSkillHitReceive = hitBehivour;
    }
    
    void Update()
    {
        // With InitVelocity 10, Acceleration 20 and 0.1 s frames, the steps are 1, 1.2, 1.4 and so
        // on until MaxVelocity caps CurV. A step that would reach or pass the socket lands exactly
        // on it.
        float moveDistance = CurV * Time.deltaTime;
        float leastDistance = Vector3.Distance(Self_TF.position, TargetTF.position);
        if (moveDistance >= leastDistance)
        {
            Self_TF.position = TargetTF.position;
            HitTarget();
        }
        else
        {
            Self_TF.position += (TargetTF.position - Self_TF.position).normalized * moveDistance;
        }

        //增加速度
        CurV += ParticleData.Acceleration * Time.deltaTime;
        if (CurV > ParticleData.MaxVelocity)
        {
            CurV = ParticleData.MaxVelocity;
        }
    }

    private void HitTarget()
    {
        SendShowSkillHitReceive(mActionID, ShowSkillHit);
        Destroy(Self_GO);
    }
}
