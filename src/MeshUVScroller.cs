using UnityEngine;
/// <summary>
/// 网格切片上的UV按区域[x,y]滚动，按x行y列分配 按照依次滚动
/// </summary>
public class MeshUVScroller : MonoBehaviour {

	Mesh mesh;
	Vector2[] newUV;
	/// <summary>
	/// 纹理原始UV
	/// </summary>
	Vector2[] originUV;
	/// <summary>
	/// 网格划分，按照xTile*yTile大小的网格进行切片
	/// </summary>
	Vector2[] gridSplit;
	
	int splitNum;
	
	int uvNum;
	int i,j,x,y;
	
	float t=0;
	
	/// <summary>
	/// 纹理 x 偏移
	/// </summary>
	public int xTile = 4;
	
	/// <summary>
	/// 纹理 y 偏移
	/// </summary>
	public int yTile = 4;
	
	/// <summary>
	/// 滚动周期
	/// </summary>
	public float cycles = 1.0f;
	
	void Start () {
		mesh = GetComponent<MeshFilter>().mesh;
		uvNum = mesh.uv.Length;
		originUV = new Vector2[uvNum];
		newUV = new Vector2[uvNum];
		for(i=0;i<uvNum;i++){
			Vector2 tmp = mesh.uv[i];
			originUV[i] = tmp;
			newUV[i] = tmp;
		}
		//按x行y列把整个网格切成小块，记录每个小块的起始位置，后面根据这些点位移
		splitNum = xTile * yTile;
		gridSplit = new Vector2[splitNum];
		for( i = 0; i < splitNum; i ++ ){
			// Cell i sits in column i/yTile and row i%yTile, e.g. with 4x4 cell 6 is at (1,2).
			x = i/yTile;
			y = i%yTile;
			gridSplit[i].x = x;
			gridSplit[i].y = y;
		}
	}
	
	/// <summary>
	/// t gains cycles*splitNum per second, so one full loop of all cells takes 1/cycles seconds; a
	/// frame where t lands exactly on 1 neither adds nor advances, and the next frame does nothing
	/// either.
	/// </summary>
	void Update () {
		//按一定频率变化UV
		if( t < 1 ){
			//Time.deltaTime保证帧率变化不会影响到动画速度
			t += Time.deltaTime * cycles * splitNum;
		}else if( t > 1 ){
			//按照顺序滚动
			i ++;
			// The index i is shared with the loops in Start, so the first cell shown is at index 1
			// after Start leaves i at splitNum, which wraps to 0 then increments.
			if( i >= splitNum ){
				i = 0;
			}
			for(j=0;j<originUV.Length;j++){
				// Assumes the original UVs run 0 to 1; each is squeezed into one cell of the xTile
				// by yTile grid.
				newUV[j].x = (gridSplit[i].x + originUV[j].x)/xTile;
				newUV[j].y = (gridSplit[i].y + originUV[j].y)/yTile;
			}
			mesh.uv = newUV;
			t = 0;
		}
	}
}
