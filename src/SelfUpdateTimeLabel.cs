/*
 * Rewrites its own UILabel about once a second with a time text for a stored target value. One of
 * three UIMain formatters is chosen by TimeFormatType. Init sets the target and format and forces
 * an immediate refresh.
 */
using UnityEngine;

public class SelfUpdateTimeLabel : MonoBehaviour
{
	public enum TimeFormatType
	{
		ActivityDetailPanel,
		StoreItem,
		BasicVersion
	}

	private SelfUpdateTimeLabel.TimeFormatType type;

	private long timeDistanceTo;

	private UILabel labelCache;

	private float lastUpdateTimeSinceLevelLoad;

	public void Init(long inputTimeDistanceTo, SelfUpdateTimeLabel.TimeFormatType inputTimeFormatType)
	{
		this.timeDistanceTo = inputTimeDistanceTo;
		this.type = inputTimeFormatType;
		// Backdating the last refresh by 2 s makes the Update call below pass the 1 s check and
		// write the label at once.
		this.lastUpdateTimeSinceLevelLoad = Time.timeSinceLevelLoad - 2f;
		this.Update();
	}

	private void Update()
	{
		if (Time.timeSinceLevelLoad - this.lastUpdateTimeSinceLevelLoad > 1f)
		{
			this.lastUpdateTimeSinceLevelLoad = Time.timeSinceLevelLoad;
			if (this.labelCache == null)
			{
				// The label is looked up once and cached; if the object has no UILabel, nothing is
				// written.
				this.labelCache = base.GetComponent<UILabel>();
			}
			if (this.type == SelfUpdateTimeLabel.TimeFormatType.ActivityDetailPanel)
			{
				if (this.labelCache != null)
				{
					this.labelCache.text = UIMain.instance.GetTimeDistanceForActivityDetailPanel(this.timeDistanceTo);
				}
			}
			else if (this.type == SelfUpdateTimeLabel.TimeFormatType.StoreItem)
			{
				if (this.labelCache != null)
				{
					this.labelCache.text = UIMain.instance.GetTimeDistanceForStoreItem(this.timeDistanceTo);
				}
			}
			else if (this.type == SelfUpdateTimeLabel.TimeFormatType.BasicVersion && this.labelCache != null)
			{
				this.labelCache.text = UIMain.instance.GetTimeDistance(this.timeDistanceTo);
			}
		}
	}
}
