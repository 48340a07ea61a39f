/*
 * Places the six lineup slot objects on a circle of radius 11, spread across the camera's
 * horizontal view. Awake does this once and then disables the component.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class MainPosManager : MonoBehaviour
{
    [Serializable]
    public class POS_ITEM
    {
        public GameObject go;
        public BoxCollider collider;
        [HideInInspector]
        public Actor actor;
    }

    public List<POS_ITEM> PosList;

    float RADIUS = 11;

    void Awake()
    {
        float HHH = GameSysInfo.ScreenHeight / 2;
        float WWW = GameSysInfo.ScreenWidth / 2;

        // FOV/360*PI is half the vertical view angle in radians. DDD is the eye-to-screen distance
        // in pixels, and PHI is half the horizontal angle.
        float FOV = Camera.main.fieldOfView / 360 * Mathf.PI;
        float DDD = HHH / Mathf.Tan(FOV);
        float PHI = Mathf.Atan(WWW / DDD);
        float Alpha = Mathf.PI / 2 - PHI;
        // The span from Alpha to Alpha+2*PHI is cut into twelfths. Slots take odd twelfths going
        // outward from the centre at PI/2, so slots 0 and 1 flank the middle and slots 4 and 5 sit
        // at the edges.
        float deltaAngle = PHI / 6;
        float angle = 0;

        angle = Alpha + deltaAngle * 5;
        SetPosXZ(PosList[0].go, angle);
        angle = Alpha + deltaAngle * 7;
        SetPosXZ(PosList[1].go, angle);
        angle = Alpha + deltaAngle * 3;
        SetPosXZ(PosList[2].go, angle);
        angle = Alpha + deltaAngle * 9;
        SetPosXZ(PosList[3].go, angle);
        angle = Alpha + deltaAngle * 1;
        SetPosXZ(PosList[4].go, angle);
        angle = Alpha + deltaAngle * 11;
        SetPosXZ(PosList[5].go, angle);

        this.enabled = false;
    }

    void Start()
    {

    }

    void SetPosXZ(GameObject go, float angle)
    {
        float z = Mathf.Cos(angle) * RADIUS;
        float x = Mathf.Sin(angle) * RADIUS;

        go.transform.localPosition = new Vector3(x, 0, z);

        // The yaw is the angle in degrees minus 180, which points the object back at the origin.
        // For example, PI/2 gives position (11, 0, 0) and a yaw of -90.
        float angle2 = (angle / Mathf.PI - 1) * 180;
        go.transform.localEulerAngles = new Vector3(0, angle2, 0);

    }
}
