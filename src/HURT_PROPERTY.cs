/// <summary>
/// Damage property kinds; Empty is -1, distinct from Null at 0.
/// </summary>
public enum HURT_PROPERTY
{
	Empty = -1,
	Null = 0,
	Light,
	Dark,
	Fire,
	Ice,
	Thunder,
	Nature,
}
