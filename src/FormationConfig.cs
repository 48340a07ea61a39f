/*
 * Copies battle formation data returned by BattlePosiTool.ReadBattlePosiTool into static fields:
 * the position lists for camps A and B, and each camp's area-effect anchor points. The anchor
 * points are wrapped in AOE_INFO. Unlike the table-driven config classes, it reads no proto table.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// 编队配置类
/// </summary>
public class FormationConfig
{
    public static List<Vector3> CampAList = new List<Vector3>();
    public static List<Vector3> CampBList = new List<Vector3>();
    public static AOE_INFO CampAAOE;
    public static AOE_INFO CampBAOE;

	public FormationConfig () { }
	public static void Init()
	{
		ReadData();
	}

    private static void ReadData()
    {
        BattlePosiTool.FORMATION fm = BattlePosiTool.ReadBattlePosiTool();
        // The list references are assigned, so these fields share the lists held by the returned
        // FORMATION. Calling Init again replaces them rather than appending.
        CampAList = fm.CampAList;
        CampBList = fm.CampBList;
        CampAAOE = new AOE_INFO(fm.CampAAOE);
        CampBAOE = new AOE_INFO(fm.CampBAOE);
    }

    public class AOE_INFO
    {
        public Vector3 Row1;
        public Vector3 Row2;
        public Vector3 Column1;
        public Vector3 Column2;
        public Vector3 Column3;
        public Vector3 All;

        /// <summary>
        /// Copies the six anchor vectors one to one.
        /// </summary>
        public AOE_INFO(BattlePosiTool.AOE_INFO ai)
        {
            Row1 = ai.Row1;
            Row2 = ai.Row2;
            Column1 = ai.Column1;
            Column2 = ai.Column2;
            Column3 = ai.Column3;
            All = ai.All;
        }
    }
};
