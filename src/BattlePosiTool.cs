/*
 * Turns the packed battle layout resource into Unity positions once, then hands every caller the
 * same cached result. ReadBattlePosiTool loads the TextAsset and deserializes it with protobuf-net
 * into BATTLE_FORMATION. It then copies each camp's position list and area-of-effect points
 * through GetVector3Posi into the FORMATION shape. The static formation field keeps that result
 * for the rest of the run.
 */
using UnityEngine;
using System.Collections.Generic;
using SceneDataProto;

public class BattlePosiTool : MonoBehaviour {
	
	/// <summary>
	/// Null until the first ReadBattlePosiTool call. After that it holds the one FORMATION every
	/// caller shares, so edits to its lists or points are seen by all later callers.
	/// </summary>
	static FORMATION formation = null;
	
    public class AOE_INFO
    {
		public Vector3 Row1;
		public Vector3 Row2;
		public Vector3 Column1;
		public Vector3 Column2;
		public Vector3 Column3;
		public Vector3 All;
    }

    public class FORMATION
    {
		public List<Vector3> CampAList;
	    public List<Vector3> CampBList;
		
	    public AOE_INFO CampAAOE;
	    public AOE_INFO CampBAOE;
    }
	
    /// <summary>
    /// Only the first call reads and deserializes the resource; later calls skip the whole block
    /// and return the cached object. List order is kept from the resource, so index i in CampAList
    /// matches entry i of the stored camp A list.
    /// </summary>
    public static FORMATION ReadBattlePosiTool()
    {
        if (formation == null)
        {
			BATTLE_FORMATION battleFormation = new BATTLE_FORMATION();
			
            TextAsset configurator = Resources.Load<TextAsset>("Config/SceneConfig/formation");
            System.IO.MemoryStream ms = new System.IO.MemoryStream(configurator.bytes);
            battleFormation = ProtoBuf.Serializer.Deserialize<BATTLE_FORMATION>(ms);
			
			formation = new FORMATION();
			
			formation.CampAList = new List<Vector3>();
			formation.CampBList = new List<Vector3>();
			for( int i = 0; i < battleFormation.CampAList.Count; i++ )
			{
			    formation.CampAList.Add( GetVector3Posi(battleFormation.CampAList[i]) );
			}
		
			for( int i = 0; i < battleFormation.CampBList.Count; i++ )
			{
			    formation.CampBList.Add( GetVector3Posi(battleFormation.CampBList[i]) );
			}
			
			formation.CampAAOE = new AOE_INFO();
			formation.CampAAOE.Column1 = GetVector3Posi( battleFormation.CampAAOE.column1 );
			formation.CampAAOE.Column2 = GetVector3Posi( battleFormation.CampAAOE.column2 );
			formation.CampAAOE.Column3 = GetVector3Posi( battleFormation.CampAAOE.column3 );
			formation.CampAAOE.Row1 = GetVector3Posi( battleFormation.CampAAOE.row1 );
			formation.CampAAOE.Row2 = GetVector3Posi( battleFormation.CampAAOE.row2 );
			formation.CampAAOE.All = GetVector3Posi( battleFormation.CampAAOE.all );
			
			formation.CampBAOE = new AOE_INFO();
			formation.CampBAOE.Column1 = GetVector3Posi( battleFormation.CampBAOE.column1 );
			formation.CampBAOE.Column2 = GetVector3Posi( battleFormation.CampBAOE.column2 );
			formation.CampBAOE.Column3 = GetVector3Posi( battleFormation.CampBAOE.column3 );
			formation.CampBAOE.Row1 = GetVector3Posi( battleFormation.CampBAOE.row1 );
			formation.CampBAOE.Row2 = GetVector3Posi( battleFormation.CampBAOE.row2 );
			formation.CampBAOE.All = GetVector3Posi( battleFormation.CampBAOE.all );
        }
		
        return formation;
    }
	
    /// <summary>
    /// Scales the stored x and z by 1/1000 and always sets y to 0, whatever the input: x 2500, z
    /// -750 becomes (2.5, 0, -0.75).
    /// </summary>
    static Vector3 GetVector3Posi(POSI_INFO pi)
    {
        return new Vector3(pi.x / 1000f, 0, pi.z / 1000f);
    }
}
