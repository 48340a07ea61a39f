/*
 * Shows master skill energy as a black cover whose height shrinks as energy grows, and slides it
 * toward each new value. A full-energy effect appears when the cover reaches 0, and using energy
 * plays an effect for 1.5 seconds. A press asks UIStage to use the energy only while full and not
 * moving.
 */
using UnityEngine;

public class S_MS_MasterSkillScript : UIBaseBtnScript {

	public GameObject MS_Black;

	public ParticleSystem MS_EnergyFull;

	public ParticleSystem MS_UseEnergy;

	private int mEnergy;
	private int mMaxEnergy;

	// 最大距离为127， 当满的时候距离为0
	private float mCurLenght;
	private float mTargetLength;
	private bool  mIsChange;

	private bool mIsShowFull;

	private bool mIsShowUseEnergy;
	private float mUseEnergyTime;

	private float mMaxLength = 127f;
	protected override void TriggerAction()
	{
		if (mIsShowFull && !mIsChange && UIStage.instance != null)
		{
			UIStage.instance.MS_UseEnergyBtnResponse();
		}
	}

	void Start()
	{
		mMaxEnergy = GameDefine.MASTER_SKILL_THRESHOLD;
		mIsChange = false;
		mIsShowFull = false;
	}

	void Update()
	{
		if (mIsChange)
		{
			// The cover moves 100 units per second, so an empty-to-full slide of 127 takes about
			// 1.27 seconds.
			float moveLenght = Time.deltaTime * 100;

			if (mCurLenght < mTargetLength)
			{
				mCurLenght += moveLenght;
				if (mCurLenght >= mTargetLength)
				{
					mCurLenght = mTargetLength;
					mIsChange = false;
				}
			}
			else{
				mCurLenght -= moveLenght;
				if (mCurLenght <= mTargetLength)
				{
					mCurLenght = mTargetLength;
					mIsChange = false;
				}
			}
			SetEnergy(mCurLenght);
		}

		if (mIsShowUseEnergy)
		{
			mUseEnergyTime += Time.deltaTime;
			if (mUseEnergyTime > 1.5)
			{
				MS_UseEnergy.gameObject.SetActive(false);
				mIsShowUseEnergy = false;
			}
		}

	}

	public void SetMasterStartEnergy(int energy)
	{
		mEnergy = energy;
		// Snaps to the value without animation. For example, with a maximum of 100, energy 40
		// gives 127 - 40*127/100 = 76.2.
		mCurLenght = mTargetLength = mMaxLength - energy * mMaxLength / mMaxEnergy;
		mIsChange = false;
		mIsShowUseEnergy = false;
		SetEnergy(mCurLenght);
	}

	public void SetMasterEnergy(int energy)
	{
		if (mEnergy != energy)
		{
			mEnergy = energy;
			mTargetLength = mMaxLength - energy * mMaxLength / mMaxEnergy;
			mIsChange = true;
		}
	}

	public void UseMasterEnergy(int energy)
	{
		MS_UseEnergy.gameObject.SetActive(true);
		MS_UseEnergy.Clear();
		MS_UseEnergy.Play();
		mIsShowUseEnergy = true;
		mUseEnergyTime = 0.0f;
		SetMasterEnergy(energy);
	}

	void SetEnergy(float lenght)
	{
		// The width stays at 130; only the height follows the length.
		MS_Black.transform.localScale = new Vector3(130,lenght,1);
		if (lenght <= 0)
		{
			// The flag makes the effect toggle once per crossing rather than every frame.
			if (!mIsShowFull)
			{
				MS_EnergyFull.gameObject.SetActive(true);
				mIsShowFull = true;
			}
		}
		else
		{
			if (mIsShowFull)
			{
				MS_EnergyFull.gameObject.SetActive(false);
				mIsShowFull = false;
			}
		}
	}
}
