/*
 * Builds per-scene layout data for every stage in StageConfig.SmallStageDict, converts the
 * exported step and battle positions into Unity vectors, and serves them by scene ID. StageConfig
 * must be filled before Init, since a stage absent at that point gets no scene entry.
 */
using System.Collections.Generic;
using UnityEngine;

public class SceneConfig
{
    public static Dictionary<int, SCENE_INFO> SceneDict = new Dictionary<int, SCENE_INFO>();

    public static void Init()
    {
        ReadData();
    }

    protected static void ReadData()
    {
        foreach (var stage in StageConfig.SmallStageDict.Values)
        {
            // A stage's ID doubles as its scene ID, which is the key GetSceneInfo expects.
            int sceneID = stage.ID;
            SceneDataProto.SCENE_DATA sceneData = ExportSceneTool.ClientReadSceneData(sceneID);

            SCENE_INFO scene = new SCENE_INFO();
            scene.SceneName = sceneData.sceneName;

            int count = sceneData.stepInfoList.Count;
            for (int i = 0; i < count; i++)
            {
                SceneDataProto.STEP_INFO stepInfo = sceneData.stepInfoList[i];
                STEP_INFO step = new STEP_INFO();                
				step.stepID = stepInfo.stepID;
				// Stored coordinates are divided by 100, so x = 250 becomes 2.5 units. The battle
				// positions, camera offsets and camera angles below use the same scale.
				step.posi = new Vector3(stepInfo.x / 100f, stepInfo.y / 100f, stepInfo.z / 100f);
                scene.StepList.Add(step);
            }

            count = sceneData.battleInfoList.Count;
            for (int i = 0; i < count; i++)
            {
                SceneDataProto.BATTLE_INFO battleInfo = sceneData.battleInfoList[i];
                BATTLE_INFO battle = new BATTLE_INFO();
                battle.battlePosi = new Vector3(battleInfo.x / 100f, battleInfo.y / 100f, battleInfo.z / 100f);
                battle.cameraOffset = new Vector3(battleInfo.ca_offset_x / 100f, battleInfo.ca_offset_y / 100f, battleInfo.ca_offset_z / 100f);
                battle.cameraEuler = new Vector3(battleInfo.ca_euler_x / 100f, battleInfo.ca_euler_y / 100f, battleInfo.ca_euler_z / 100f);
                scene.BattleList.Add(battle);
            }

            SceneDict.Add(sceneID, scene);
        }
    }

    /// <summary>
    /// Unknown IDs are logged and return null, so callers have to check the result before use.
    /// </summary>
    public static SCENE_INFO GetSceneInfo(int sceneID)
    {
        if (SceneDict.ContainsKey(sceneID))
        {
            return SceneDict[sceneID];
        }
        else
        {
            Debug.LogError("场景 " + sceneID + "的数据不存在！！");
            return null;
        }
    }

    public class SCENE_INFO
    {
        public string SceneName;

        public List<STEP_INFO> StepList = new List<STEP_INFO>();

        public List<BATTLE_INFO> BattleList = new List<BATTLE_INFO>();

        /// <summary>
        /// Both getters index BattleList directly and throw when a scene has no battles. The boss
        /// getter uses the second entry when there is one and otherwise reuses the first.
        /// </summary>
        public BATTLE_INFO GetPVEBattleInfo()
        {
            return BattleList[0];
        }

        public BATTLE_INFO GetBossBattleInfo()
        {
            if (BattleList.Count > 1)
            {
                return BattleList[1];
            }

            return BattleList[0];
        }
    }

    public class STEP_INFO
    {
        public int stepID;

        public Vector3 posi;
    }

    public class BATTLE_INFO
    {
        public Vector3 battlePosi;

        public Vector3 cameraOffset;

        public Vector3 cameraEuler;
    }
}
