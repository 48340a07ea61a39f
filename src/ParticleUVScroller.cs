/*
 * Cuts the particle material's texture into an xTile by yTile grid of separate Texture2D frames at
 * Start, then swaps the renderer's main texture through them, in order or at random.
 */
using UnityEngine;

/// <summary>
/// 图片序列帧小于网格切片，和Parctile一起用的小动画
/// </summary>
public class ParticleUVScroller : MonoBehaviour {
	
	public bool random;
	Texture2D[] texs;

	/// <summary>
	/// 图片原始大小
	/// </summary>
	Texture2D originTexture;

	float t=0;
	public int i=0;//当前显示第几张图片
	int x,y,width,height,dx,dy;
	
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
		texs = new Texture2D[xTile*yTile];

		//原始纹理数据，包括大小信息
		originTexture = (Texture2D)GetComponent<ParticleRenderer>().materials[0].mainTexture;

		//大纹理中的每张纹理的大小
		dx = originTexture.width / xTile;
		dy = originTexture.height / yTile;

		for(i = 0; i < texs.Length; i ++){
			//计算坐标
			int x1 = i % xTile;
			// Frames run left to right, then down a row: with xTile 4, frame 5 is column 1 of row
			// 1, read at y = height - 2*dy because pixel rows count up from the bottom.
			int y1 = i / xTile;

			x = dx * x1;
			y = originTexture.height - ( y1 + 1 ) * dy;
			width = dx;
			height = dy;

			//每一小块（图片序列中的一帧）的数据
			texs[i] = new Texture2D(width, height);
			Color[] c = originTexture.GetPixels(x, y, width, height, 0);
			texs[i].SetPixels(c, 0);
			texs[i].Apply();
		}
	}
	
	void Update () {
		//切换的时机，按帧变化

		if( t < 1 ){
			// Gives about cycles * frame count switches per second, so 16 frames at cycles 1 make
			// one full loop per second.
			t += Time.deltaTime * cycles * texs.Length;
		}else if( t > 1 ){
			if( !random ){
				i ++;
			}else{
				i = FindRandomValueDiff(i);
			}
			// The Start loop leaves i at texs.Length, so the first switch wraps to frame 0.
			if( i >= texs.Length ){
				i = 0;
			}
			//显示第i帧
			renderer.material.mainTexture = texs[i] as Texture;
			t = 0;
		}
	}
	
	public int FindRandomValueDiff(int i){
		int j = 0;
		while(i==j){
			j = Random.Range(0,texs.Length);
		}
		return j;
	}
}
