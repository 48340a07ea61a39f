/*
 * Slices the material's main texture into xTile by yTile frames at Start, then cycles them in
 * order as the renderer's main texture, about cycles * frame count switches per second.
 */
using UnityEngine;

/// <summary>
/// 图片切片上的UV按区域[x,y]滚动，按x行y列分配 按照依次滚动(考虑了PNG中的Alpha通道的处理方式)
/// 方法实现和ParticleUVScroller类似,用于有alpha通道的图片序列帧.(建议resolution的大小为2的N次方的PNG图片,,,会大幅减低内存占用率)
/// 在其挂载的mesh对象的材质shader必须使用Unity-Alpha(shader定位UI/Unlit/Alpha;可以具有颜色属性,透明通道属性等)
/// </summary>
public class PicUVScroller : MonoBehaviour
{
    Texture2D[] texs;

    /// <summary>
    /// 原始纹理
    /// </summary>
    Texture2D originTexture;

    /// <summary>
    /// These are floats, so each index is cast to int wherever it addresses the array or the
    /// pixels.
    /// </summary>
    float t = 0,
    i,//当前显示第几张图片
    x, y, width, height, dx, dy;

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

	void Start ()
	{
		texs = new Texture2D[xTile * yTile];

		//原始纹理数据，包括大小信息
		originTexture = (Texture2D)renderer.material.mainTexture;

		//大纹理中的每张纹理的大小
		dx = originTexture.width / xTile;
		// Both divisions are done on ints before being stored, so a 1000-pixel width with xTile 3
		// gives dx 333 and the last pixel column is never read.
		dy = originTexture.height / yTile;


		for(i = 0; i < texs.Length; i++)
        {
			//计算坐标
			float x1 = i % xTile;
			float y1 = Mathf.FloorToInt(i / xTile);

			x = dx * x1;
			// Rows count from the top of the image: y1 0 reads the strip just below the top edge.
			y = originTexture.height - ( y1 + 1 ) * dy;
			width = dx;
			height = dy;
	
			//每一小块（图片序列中的一帧）的数据
			texs[(int)i] = new Texture2D((int)width, (int)height);
			Color[] c = originTexture.GetPixels((int)x, (int)y, (int)width, (int)height, 0);
			texs[(int)i].SetPixels(c, 0);
			texs[(int)i].Apply();
		}
	}

	void Update ()
	{
		//按一定频率变化UV

		if( t < 1 ){
			//Time.deltaTime保证帧率变化不会影响到动画速度
			t += Time.deltaTime * cycles * texs.Length;
		}else if( t > 1 ){
			//按照顺序滚动
			i ++;
			// The Start loop leaves i at texs.Length, so the first switch wraps to frame 0.
			if( i >= texs.Length ){
				i = 0;
			}
			renderer.material.mainTexture = texs[(int)i] as Texture;
			t = 0;
		}
	}
}
