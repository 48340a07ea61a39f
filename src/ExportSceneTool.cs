/*
 * Loads one scene's protobuf data by ID from Config/SceneConfig, so scene 3 reads
 * Config/SceneConfig/3. A missing resource yields an empty SCENE_DATA rather than null.
 */
using UnityEngine;
using SceneDataProto;

public class ExportSceneTool : MonoBehaviour {
	
    public static SCENE_DATA ClientReadSceneData( int sceneID )
    {
	    SCENE_DATA scene_data = new SCENE_DATA();
            TextAsset configurator = Resources.Load<TextAsset>("Config/SceneConfig/" + sceneID);
		
		if( configurator != null ){
            System.IO.MemoryStream ms = new System.IO.MemoryStream(configurator.bytes);			
		    scene_data = ProtoBuf.Serializer.Deserialize<SCENE_DATA>(ms);	
		}		
        return scene_data;
    }
}
