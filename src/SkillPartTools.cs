/*
 * Holds one skill's effect settings as inspector-editable data: an orb effect and the socket it
 * hits, lists of action and hit particles, hit point lists, and the orb's starting speed,
 * acceleration and top speed. The component has no methods of its own.
 */
using System;
using UnityEngine;
using System.Collections.Generic;


public class SkillPartTools : MonoBehaviour
{

    [Serializable]
    public class ParticleData
    {
        public GameObject particle;
        public float time;
        public float duration;
        public Vector3 offset;
        public bool attach;
        public bool tremble;
        public float scope;
        public float interval;
        public float lastTime;
        public string socketName = string.Empty;
    }
    public ParticleData Orbs;
    public string OrbsHitSocket;
    public List<ParticleData> ActionParticle = new List<ParticleData>();
    public List<ParticleData> HitParticle = new List<ParticleData>();
    public List<HitPoint> HitPointList = new List<HitPoint>();
    public float InitVelocity = 20f;
    public float Acceleration = 20f;
    public float MaxVelocity = 40f;

    /// <summary>
    /// Unity does not serialize a list of lists, so each inner int list is wrapped in this class.
    /// </summary>
    [Serializable]
    public class HitPoint
    {
        public List<int> hitPoint;
    }
}
