/*
 * Component that only stores an event type and enemy ID; its Start does nothing.
 */
using UnityEngine;
using SceneDataProto;

public class SceneEditorTool : MonoBehaviour {

    public EVENT_TYPE    eventType;
    public int              enemyID;
	
	void Start () {
		
	}
}
