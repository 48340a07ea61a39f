/// <summary>
/// Show types of GameMain.NewHero, which pick the model's scale column; Train shows the hero at
/// the detail screens' scale.
/// </summary>
public enum SORTINGORDER
{
	Train = 3,
}
